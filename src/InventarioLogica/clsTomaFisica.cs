using System.Collections.Generic;
using RetailWSLogica;

namespace InventarioLogica
{
    public class clsTomaFisica
    {
        public int TTF_ID { get; set; }
        public string TTF_DESCRIPCION { get; set; }

        public static List<clsTomaFisica> funSelectTipo(string strSentencia, int intEmpID)
        {
            return clsDatos.funSelect<clsTomaFisica>("SELECT * FROM TIPO_TOMA_FISICA WHERE @strSentencia = 'SELECT TODOS' AND TTF_EMP_ID = @intEmpID ORDER BY TTF_ID", new { strSentencia, intEmpID });
        }
    }
}
