/*
 * Lists cash boxes for a combo box. The list can be narrowed to one company and to the boxes a
 * user is assigned to through CAJA_USUARIO.
 */
using System.Collections.Generic;
using RetailWSLogica;

namespace CajaLogica
{
    public class clsCaja
    {
        public int CAJ_ID { get; set; }
        public string CAJ_DESCRIPCION { get; set; }

        public static List<clsCaja> funSelectCajaCombo(int? intEmpId, string strUsuario, string strSentencia)
        {
            return clsDatos.funSelect<clsCaja>(@"SELECT CAJ_ID, CAJ_DESCRIPCION FROM CAJA WHERE @strSentencia = 'SELECT TODOS'
                AND (IFNULL(@intEmpId, 0) < 1 OR EMP_ID = @intEmpId) AND (@strUsuario IS NULL
                OR CAJ_ID IN (SELECT CAJ_ID FROM CAJA_USUARIO WHERE USU_USUARIO = @strUsuario)) ORDER BY CAJ_ID", new { intEmpId, strUsuario, strSentencia });
        }
    }
}
