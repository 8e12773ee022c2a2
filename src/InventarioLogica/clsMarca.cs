/*
 * Searches a company's brands by a fragment of MAR_DESCRIPCION. A null or empty fragment lists all
 * of the company's brands.
 */
using System.Collections.Generic;
using RetailWSLogica;

namespace InventarioLogica
{
    public class clsMarca
    {
        public int MAR_ID { get; set; }
        public string MAR_DESCRIPCION { get; set; }

        public static List<clsMarca> funSelectDesc(string strLaboratorio, int intEmpresa)
        {
            return clsDatos.funSelect<clsMarca>("SELECT * FROM MARCA WHERE MAR_EMP_ID = @intEmpresa AND MAR_DESCRIPCION LIKE '%' || IFNULL(@strLaboratorio, '') || '%'", new { strLaboratorio, intEmpresa });
        }
    }
}
