/*
 * Builds a purchase suggestion for one product and lists its quantity-discount tiers, both as rows
 * mapped into clsCompraWS.
 */
using System.Collections.Generic;

namespace RetailWSLogica
{
    public class clsCompraWS
    {
        public int PRD_ID { get; set; }
        public string PRD_DESCRIPCION { get; set; }
        public int INV_EXISTENCIA_ACTUAL { get; set; }
        public int PRD_MINIMO { get; set; }
        public int PRD_MAXIMO { get; set; }
        public int PRD_CANTIDAD_COMPRA { get; set; }
        public int ESC_DESDE { get; set; }
        public int ESC_HASTA { get; set; }
        public decimal ESC_DESCUENTO { get; set; }

        public static List<clsCompraWS> funSelectPlan(string strPrdID)
        {
            // Stock is summed over every inventory row of every unit of the product. The
            // suggestion refills up to PRD_MAXIMO only when stock is below PRD_MINIMO. Example:
            // stock 15 with a maximum of 100 gives 85, while stock at or above the minimum gives
            // 0.
            return clsDatos.funSelect<clsCompraWS>(@"SELECT *, CASE WHEN INV_EXISTENCIA_ACTUAL < PRD_MINIMO THEN PRD_MAXIMO - INV_EXISTENCIA_ACTUAL ELSE 0 END AS PRD_CANTIDAD_COMPRA
                FROM (SELECT PRD_ID, PRD_DESCRIPCION, PRD_MINIMO, PRD_MAXIMO, (SELECT IFNULL(SUM(INV_EXISTENCIA_ACTUAL), 0)
                FROM INVENTARIO JOIN PRODUCTO_UNIDAD ON PRU_ID = INV_PRU_ID WHERE PRU_PRD_ID = PRD_ID) AS INV_EXISTENCIA_ACTUAL FROM PRODUCTO WHERE PRD_ID = @strPrdID)", new { strPrdID });
        }

        public static List<clsCompraWS> funSelectEscalas(int intPrdID)
        {
            // The tiers come back in ascending ESC_DESDE order.
            return clsDatos.funSelect<clsCompraWS>("SELECT ESC_DESDE, ESC_HASTA, ESC_DESCUENTO FROM ESCALA_COMPRA WHERE ESC_PRD_ID = @intPrdID ORDER BY ESC_DESDE", new { intPrdID });
        }
    }
}
