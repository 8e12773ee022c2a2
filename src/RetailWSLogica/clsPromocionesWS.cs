/*
 * Reads a company's EMP_PROMO_AUT as an integer. MAX over no rows is NULL, so an unknown company
 * gives 0.
 */
using System;

namespace RetailWSLogica
{
    public static class clsPromocionesWS
    {
        public static int funSelectPromoAut(int intEmpId)
        {
            return Convert.ToInt32(clsDatos.funEjecutar("SELECT IFNULL(MAX(EMP_PROMO_AUT), 0) FROM EMPRESA WHERE EMP_ID = @intEmpId", new { intEmpId }));
        }
    }
}
