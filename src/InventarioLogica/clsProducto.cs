/*
 * Searches a company's product types by a fragment of TIP_DESCRIPCION. A null or empty fragment
 * lists every type of that company.
 */
using System.Collections.Generic;
using RetailWSLogica;

namespace InventarioLogica
{
    public class clsProducto
    {
        public int TIP_ID { get; set; }
        public string TIP_DESCRIPCION { get; set; }

        public static List<clsProducto> funSelectTipoProducto(string strProducto, int intEmpresa)
        {
            return clsDatos.funSelect<clsProducto>("SELECT * FROM TIPO_PRODUCTO WHERE TIP_EMP_ID = @intEmpresa AND TIP_DESCRIPCION LIKE '%' || IFNULL(@strProducto, '') || '%'", new { strProducto, intEmpresa });
        }
    }
}
