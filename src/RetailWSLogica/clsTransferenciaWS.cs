/*
 * Inserts and reads transfer lines. funInsert numbers a new document when no TRI_SEC_TRANSF is
 * given. The read methods pass a condition to the private funSelect, which adds the company filter
 * and orders by TRI_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RetailWSLogica
{
    /// <summary>Transferencias entre bodegas: una línea por lote; las de un mismo TRI_SEC_TRANSF son un documento.</summary>
    public class clsTransferenciaWS
    {
        public int TRI_ID { get; set; }
        public int TRI_EMP_ID { get; set; }
        public int TRI_PRU_ID { get; set; }
        public string TRI_LOTE { get; set; }
        public DateTime TRI_FECHA_ELABORACION { get; set; }
        public DateTime TRI_FECHA_CADUCIDAD { get; set; }
        public int TRI_CANTIDAD { get; set; }
        public int? TRI_CANTIDAD_RECIBIDA { get; set; }
        public decimal TRI_COSTO { get; set; }
        public decimal TRI_PVF { get; set; }
        public decimal TRI_MARGEN { get; set; }
        public int TRI_ESTADO_TRANSFERENCIA { get; set; }
        public int TRI_ID_ORIGEN { get; set; }
        public int TRI_ID_DESTINO { get; set; }
        public string TRI_USUARIO_CREA { get; set; }
        public DateTime? TRI_FECHA_CREA { get; set; }
        public string TRI_SEC_TRANSF { get; set; }

        public int funInsert()
        {
            // A null or empty TRI_SEC_TRANSF starts a new document numbered one above the
            // company's highest, or 1 when the company has none. The CAST compares numbers:
            // documents 9 and 10 lead to 11, whereas a text maximum of '9' would lead to 10 again.
            // TRI_CANTIDAD_RECIBIDA is not inserted here.
            return Convert.ToInt32(clsDatos.funEjecutar(@"INSERT INTO TRANSFERENCIA (TRI_EMP_ID, TRI_PRU_ID, TRI_LOTE, TRI_FECHA_ELABORACION,
                TRI_FECHA_CADUCIDAD, TRI_CANTIDAD, TRI_COSTO, TRI_PVF, TRI_MARGEN, TRI_ESTADO_TRANSFERENCIA, TRI_ID_ORIGEN, TRI_ID_DESTINO,
                TRI_USUARIO_CREA, TRI_SEC_TRANSF) VALUES (@TRI_EMP_ID, @TRI_PRU_ID, @TRI_LOTE, @TRI_FECHA_ELABORACION, @TRI_FECHA_CADUCIDAD,
                @TRI_CANTIDAD, @TRI_COSTO, @TRI_PVF, @TRI_MARGEN, @TRI_ESTADO_TRANSFERENCIA, @TRI_ID_ORIGEN, @TRI_ID_DESTINO, @TRI_USUARIO_CREA,
                IFNULL(@TRI_SEC_TRANSF, (SELECT IFNULL(MAX(CAST(TRI_SEC_TRANSF AS INTEGER)), 0) + 1 FROM TRANSFERENCIA
                WHERE TRI_EMP_ID = @TRI_EMP_ID))); SELECT last_insert_rowid()", this));
        }

        private static List<clsTransferenciaWS> funSelect(string strCondicion, object objParametros)
        {
            // objParametros must carry a member spelled intEmpID, as in the SQL, which is why
            // funSelectUno renames its argument.
            return clsDatos.funSelect<clsTransferenciaWS>("SELECT * FROM TRANSFERENCIA WHERE TRI_EMP_ID = @intEmpID AND " + strCondicion + " ORDER BY TRI_ID", objParametros);
        }

        public static clsTransferenciaWS funSelectUno(int intTriId, int intEmpId)
        {
            return funSelect("TRI_ID = @intTriId", new { intTriId, intEmpID = intEmpId }).FirstOrDefault();
        }

        public static List<clsTransferenciaWS> funSelectAjustes(int intIDOrigen, int intEmpID)
        {
            // Returns lines whose received quantity differs from the quantity sent. A line not yet
            // received holds NULL there, so the comparison is not true and the line is left out.
            return funSelect("TRI_ID_ORIGEN = @intIDOrigen AND TRI_CANTIDAD_RECIBIDA <> TRI_CANTIDAD", new { intIDOrigen, intEmpID });
        }

        public static List<clsTransferenciaWS> funSelectTransfTodas(int intIDOrigen, int intEmpID, string strSentencia, DateTime datFechaInicio, DateTime datFechaFin)
        {
            // 'ENVIADAS' matches intIDOrigen against the origin warehouse and 'RECIBIDAS' against
            // the destination; any other value returns nothing. Both date bounds include their
            // whole day.
            return funSelect(@"CASE @strSentencia WHEN 'ENVIADAS' THEN TRI_ID_ORIGEN WHEN 'RECIBIDAS' THEN TRI_ID_DESTINO END = @intIDOrigen
                AND date(TRI_FECHA_CREA) BETWEEN date(@datFechaInicio) AND date(@datFechaFin)", new { intIDOrigen, intEmpID, strSentencia, datFechaInicio, datFechaFin });
        }
    }
}
