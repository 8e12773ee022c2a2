/*
 * Lists a company's sales, with seller names, over a range of days, and lists the sellers.
 */
using System;
using System.Collections.Generic;

namespace RetailWSLogica
{
    public class clsVentasWS
    {
        public int VEN_ID { get; set; }
        public DateTime? VEN_FECHA { get; set; }
        public int TER_ID { get; set; }
        public string TER_NOMBRE { get; set; }
        public decimal VEN_TOTAL { get; set; }

        public static List<clsVentasWS> funVentas(string strDesde, string strHasta, string strFiltro, int intIdEmpresa)
        {
            // strDesde and strHasta are text read through date(), and both days are included. A
            // null or empty strFiltro keeps every seller.
            return clsDatos.funSelect<clsVentasWS>(@"SELECT VEN_ID, VEN_FECHA, TER_ID, TER_NOMBRE, VEN_TOTAL FROM VENTA JOIN VENDEDOR ON TER_ID = VEN_TER_ID
                WHERE VEN_EMP_ID = @intIdEmpresa AND date(VEN_FECHA) BETWEEN date(@strDesde) AND date(@strHasta) AND (@strFiltro IS NULL OR VEN_TER_ID = @strFiltro) ORDER BY VEN_FECHA",
                new { strDesde, strHasta, strFiltro, intIdEmpresa });
        }

        public static List<clsVentasWS> funSelectVendedores()
        {
            // The empty object sends no parameters.
            return clsDatos.funSelect<clsVentasWS>("SELECT TER_ID, TER_NOMBRE FROM VENDEDOR ORDER BY TER_NOMBRE", new { });
        }
    }
}
