/*
 * Extends the transfer line with the modifying user and adds lot-based queries and the receipt
 * update. Rows map into the inherited properties through clsDatos.
 */
using System.Collections.Generic;
using RetailWSLogica;

namespace InventarioLogica
{
    public class clsTransferencia : clsTransferenciaWS
    {
        public string TRI_USUARIO_MODIFICA { get; set; }

        public static List<clsTransferencia> funSelectPorLote(int intEmpresa, string strLote, int intProducto, int intBodega)
        {
            return funSelectPorLoteAdv(intEmpresa, strLote, intProducto, intBodega, "");
        }

        public static List<clsTransferencia> funSelectPorLoteAdv(int intEmpresa, string strLote, int intProducto, int intBodega, string strSentencia)
        {
            // strSentencia decides what intBodega is matched against: 'ENVIADAS' uses the origin
            // warehouse and 'RECIBIDAS' the destination. With any other value and an intBodega of
            // 1 or more, the CASE is NULL and no row matches. funSelectPorLote gets that result by
            // passing an empty string. An intBodega below 1 drops the warehouse filter.
            return clsDatos.funSelect<clsTransferencia>(@"SELECT * FROM TRANSFERENCIA WHERE TRI_EMP_ID = @intEmpresa
                AND (@strLote IS NULL OR TRI_LOTE = @strLote) AND (@intProducto < 1 OR TRI_PRU_ID = @intProducto) AND (@intBodega < 1
                OR CASE @strSentencia WHEN 'ENVIADAS' THEN TRI_ID_ORIGEN WHEN 'RECIBIDAS' THEN TRI_ID_DESTINO END = @intBodega) ORDER BY TRI_ID",
                new { intEmpresa, strLote, intProducto, intBodega, strSentencia });
        }

        /// <summary>Recepción de la línea TRI_ID; TRI_LOTE trae su observación y TRI_USUARIO_MODIFICA la del documento.</summary>
        public void funUpdateTransferencia()
        {
            // The first statement updates the single line; the modifying user comes from
            // TRI_USUARIO_CREA. The second statement copies the document note to every line of the
            // company that shares TRI_ID's TRI_SEC_TRANSF, so one call also updates the whole
            // document's note.
            clsDatos.funEjecutar(@"UPDATE TRANSFERENCIA SET TRI_CANTIDAD = @TRI_CANTIDAD, TRI_CANTIDAD_RECIBIDA = @TRI_CANTIDAD_RECIBIDA,
                TRI_ESTADO_TRANSFERENCIA = @TRI_ESTADO_TRANSFERENCIA, TRI_OBSERVACION = @TRI_LOTE, TRI_USUARIO_MODIFICA = @TRI_USUARIO_CREA
                WHERE TRI_ID = @TRI_ID AND TRI_EMP_ID = @TRI_EMP_ID; UPDATE TRANSFERENCIA SET TRI_OBSERVACION_GLOBAL = @TRI_USUARIO_MODIFICA
                WHERE TRI_EMP_ID = @TRI_EMP_ID AND TRI_SEC_TRANSF = (SELECT TRI_SEC_TRANSF FROM TRANSFERENCIA WHERE TRI_ID = @TRI_ID)", this);
        }
    }
}
