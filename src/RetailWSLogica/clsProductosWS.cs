/*
 * Provides product lookups. One searches by code, barcode or description and returns an agreement
 * price and the stock. One lists prices by type and brand. Two more search product types and
 * brands by name.
 */
using System.Collections.Generic;

namespace RetailWSLogica
{
    public class clsProductosWS
    {
        public int PRD_ID { get; set; }
        public string PRD_CODIGO { get; set; }
        public string PRD_CODIGO_BARRAS { get; set; }
        public string PRD_DESCRIPCION { get; set; }
        public decimal PRD_PRECIO { get; set; }
        public decimal PRD_PRECIO_CONVENIO { get; set; }
        public int INV_EXISTENCIA_ACTUAL { get; set; }
        public int TIP_ID { get; set; }
        public string TIP_DESCRIPCION { get; set; }
        public int MAR_ID { get; set; }
        public string MAR_DESCRIPCION { get; set; }

        public static List<clsProductosWS> funSelectPorParametro(string strFiltro, string strParametro, int intIdEmpresa, int intIdConvenio, int intIdCaja, int intIdSucursal)
        {
            // strFiltro picks the match: exact code, exact barcode, or a description that contains
            // strParametro. Any other strFiltro leaves the CASE NULL and returns nothing.
            // DESCRIPCION with a null or empty strParametro also returns nothing, because
            // concatenating NULL gives NULL. The LEFT JOIN keeps the product when the agreement
            // does not exist, and IFNULL then applies no discount. 100.0 forces decimal maths:
            // price 10 with a discount of 10 gives 10 × 90 / 100 = 9. Stock sums every unit of the
            // product in the company, limited to one warehouse when intIdSucursal is 1 or more.
            return clsDatos.funSelect<clsProductosWS>(@"SELECT PRD_ID, PRD_CODIGO, PRD_CODIGO_BARRAS, PRD_DESCRIPCION, PRD_PRECIO,
                PRD_PRECIO * (100.0 - IFNULL(CNV_DESCUENTO, 0)) / 100 AS PRD_PRECIO_CONVENIO, (SELECT IFNULL(SUM(INV_EXISTENCIA_ACTUAL), 0) FROM INVENTARIO JOIN PRODUCTO_UNIDAD ON PRU_ID = INV_PRU_ID
                 WHERE PRU_PRD_ID = PRD_ID AND INV_EMP_ID = PRD_EMP_ID AND (@intIdSucursal < 1 OR INV_BOD_ID = @intIdSucursal)) AS INV_EXISTENCIA_ACTUAL
                FROM PRODUCTO LEFT JOIN CONVENIO ON CNV_ID = @intIdConvenio AND CNV_EMP_ID = PRD_EMP_ID
                WHERE PRD_EMP_ID = @intIdEmpresa AND CASE @strFiltro WHEN 'CODIGO' THEN PRD_CODIGO = @strParametro
                WHEN 'BARRAS' THEN PRD_CODIGO_BARRAS = @strParametro WHEN 'DESCRIPCION' THEN PRD_DESCRIPCION LIKE '%' || @strParametro || '%' END",
                new { strFiltro, strParametro, intIdEmpresa, intIdConvenio, intIdSucursal });
        }

        public static List<clsProductosWS> funSelectPrecios(int intTipoProducto, int intIdMarca, int intIdEmpresa)
        {
            // The LEFT JOINs keep products that have no type or brand, and their TIP_ and MAR_
            // properties stay at their defaults. A type or brand id below 1 switches that filter
            // off.
            return clsDatos.funSelect<clsProductosWS>(@"SELECT PRD_ID, PRD_CODIGO, PRD_CODIGO_BARRAS, PRD_DESCRIPCION, PRD_PRECIO, TIP_ID, TIP_DESCRIPCION, MAR_ID, MAR_DESCRIPCION
                FROM PRODUCTO LEFT JOIN TIPO_PRODUCTO ON TIP_ID = PRD_TIP_ID LEFT JOIN MARCA ON MAR_ID = PRD_MAR_ID
                WHERE PRD_EMP_ID = @intIdEmpresa AND (@intTipoProducto < 1 OR PRD_TIP_ID = @intTipoProducto)
                AND (@intIdMarca < 1 OR PRD_MAR_ID = @intIdMarca)", new { intTipoProducto, intIdMarca, intIdEmpresa });
        }

        public static List<clsProductosWS> funSelectTipoProducto(string strValor)
        {
            // A null or empty strValor matches every type; funSelectMarca treats brands the same
            // way.
            return clsDatos.funSelect<clsProductosWS>("SELECT TIP_ID, TIP_DESCRIPCION FROM TIPO_PRODUCTO WHERE TIP_DESCRIPCION LIKE '%' || IFNULL(@strValor, '') || '%'", new { strValor });
        }

        public static List<clsProductosWS> funSelectMarca(string strValor)
        {
            return clsDatos.funSelect<clsProductosWS>("SELECT MAR_ID, MAR_DESCRIPCION FROM MARCA WHERE MAR_DESCRIPCION LIKE '%' || IFNULL(@strValor, '') || '%'", new { strValor });
        }
    }
}
