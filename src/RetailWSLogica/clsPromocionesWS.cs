using System;

namespace RetailWSLogica
{
    /// <summary>
    /// Configuración de promociones de la empresa.
    /// </summary>
    public static class clsPromocionesWS
    {
        public static int funSelectPromoAut(int intEmpId)
        {
            return Convert.ToInt32(clsDatos.funEjecutar("SELECT IFNULL(MAX(EMP_PROMO_AUT), 0) FROM EMPRESA WHERE EMP_ID = @intEmpId", new { intEmpId }));
        }
    }
}
