/*
 * Looks up a company's product categories by state, by id or by name fragment. Each public method
 * supplies a condition and its parameters to the private funSelect, which adds the company filter
 * and orders by CAT_ID.
 */
using System.Collections.Generic;
using System.Linq;
using RetailWSLogica;

namespace InventarioLogica
{
    public class clsCategoria
    {
        public int CAT_ID { get; set; }
        public string CAT_NOMBRE { get; set; }
        public int CAT_ESTADO { get; set; }

        /// <summary>
        /// objParametros must carry an intEmpresa member, because the company condition is always
        /// part of the SQL.
        /// </summary>
        private static List<clsCategoria> funSelect(string strCondicion, object objParametros)
        {
            return clsDatos.funSelect<clsCategoria>("SELECT * FROM CATEGORIA WHERE CAT_EMP_ID = @intEmpresa AND " + strCondicion + " ORDER BY CAT_ID", objParametros);
        }

        public static List<clsCategoria> funSelectTipo(int intEstado, int intEmpresa)
        {
            return funSelect("CAT_ESTADO = @intEstado", new { intEstado, intEmpresa });
        }

        public static clsCategoria funSelectUnoByID(string strId, int intEmpresa)
        {
            return funSelect("CAT_ID = @strId", new { strId, intEmpresa }).FirstOrDefault();
        }

        public static List<clsCategoria> funSelectTodos(string strCategoria, int intEmpresa)
        {
            // A null or empty strCategoria turns the pattern into '%%', which matches every
            // non-null name.
            return funSelect("CAT_NOMBRE LIKE '%' || IFNULL(@strCategoria, '') || '%'", new { strCategoria, intEmpresa });
        }
    }
}
