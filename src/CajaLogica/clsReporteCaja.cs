/*
 * Reads cash-box movements from MOVIMIENTO_CAJA for reports. Each report method calls the private
 * funSelect with its own column list and trailing clause. It passes null in the filter slots it
 * does not expose, which switches those filters off. The detail reports return whole rows ordered
 * by MCA_FECHA, and the summaries return sums grouped by movement type and payment columns.
 * funSelectUsuariosCaja stands apart and lists the users assigned to the company's boxes.
 */
using System;
using System.Collections.Generic;
using RetailWSLogica;

namespace CajaLogica
{
    public class clsReporteCaja
    {
        public int EMP_ID { get; set; }
        public int CAJ_ID { get; set; }
        public int CIE_ID { get; set; }
        public string USU_USUARIO { get; set; }
        public DateTime? MCA_FECHA { get; set; }
        public string MCA_TIPO_MOVIMIENTO { get; set; }
        public int TPD_ID { get; set; }
        public int TPA_ID { get; set; }
        public string MCA_NUMERO_DOCUMENTO { get; set; }
        public decimal MCA_VALOR { get; set; }

        /// <summary>
        /// A filter is skipped when its argument is absent. For numeric ids that means null or
        /// below 1, because IFNULL turns null into 0. For text filters it means null or empty,
        /// because clsDatos sends an empty string as NULL. Date bounds compare only the day part,
        /// so datFechaHasta includes that whole day. strColumnas and strAgrupar are pasted into the
        /// SQL text, so their select list must use property names for the mapper to fill them.
        /// </summary>
        private static List<clsReporteCaja> funSelect(string strColumnas, string strAgrupar, int? intCierreId, int? intEmpId, string intTPD, string intTPA, int? intCajaId, string varUsuario, DateTime? datFecha, DateTime? datFechaHasta, string varTipoMovimiento)
        {
            return clsDatos.funSelect<clsReporteCaja>("SELECT " + strColumnas + @" FROM MOVIMIENTO_CAJA
                WHERE (IFNULL(@intCierreId, 0) < 1 OR CIE_ID = @intCierreId) AND (IFNULL(@intEmpId, 0) < 1 OR EMP_ID = @intEmpId)
                AND (@intTPD IS NULL OR TPD_ID = @intTPD) AND (@intTPA IS NULL OR TPA_ID = @intTPA)
                AND (IFNULL(@intCajaId, 0) < 1 OR CAJ_ID = @intCajaId) AND (@varUsuario IS NULL OR USU_USUARIO = @varUsuario)
                AND (@datFecha IS NULL OR date(MCA_FECHA) >= date(@datFecha)) AND (@datFechaHasta IS NULL OR date(MCA_FECHA) <= date(@datFechaHasta))
                AND (@varTipoMovimiento IS NULL OR MCA_TIPO_MOVIMIENTO = @varTipoMovimiento) " + strAgrupar,
                new { intCierreId, intEmpId, intTPD, intTPA, intCajaId, varUsuario, datFecha, datFechaHasta, varTipoMovimiento });
        }

        public static List<clsReporteCaja> funSelectDetalleMovimiento(int? intEmpId, int? intCajaId, string varUsuario, DateTime datFecha, DateTime datFechaHasta, string varTipoMovimiento)
        {
            return funSelect("*", "ORDER BY MCA_FECHA", null, intEmpId, null, null, intCajaId, varUsuario, datFecha, datFechaHasta, varTipoMovimiento);
        }

        public static List<clsReporteCaja> funSelectDetalleDocumento(int? intCierreId, int? intEmpId, string intTPD, string intTPA, int? intCajaId, string varUsuario, DateTime? datFecha, DateTime? datFechaHasta)
        {
            return funSelect("*", "ORDER BY MCA_FECHA", intCierreId, intEmpId, intTPD, intTPA, intCajaId, varUsuario, datFecha, datFechaHasta, null);
        }

        public static List<clsReporteCaja> funSelectResumen(int? intEmpId, int? intCajaId, string varUsuario, string varTipoCuadre, DateTime datFecha, DateTime datFechaHasta)
        {
            // varTipoCuadre goes into the movement-type slot. GROUP BY 1, 2 sums MCA_VALOR per
            // movement type and TPA_ID. ORDER BY 1 DESC lists INGRESO before EGRESO. Example:
            // INGRESO rows of 20 and 12 with TPA_ID 1 collapse into one row of 32.
            return funSelect("MCA_TIPO_MOVIMIENTO, TPA_ID, SUM(MCA_VALOR) AS MCA_VALOR", "GROUP BY 1, 2 ORDER BY 1 DESC, 2",
                null, intEmpId, null, null, intCajaId, varUsuario, datFecha, datFechaHasta, varTipoCuadre);
        }

        public static List<clsReporteCaja> funSelectResumenAgrDis(int? intEmpId, int? intCajaId, string varUsuario, string varTipoCuadre, DateTime datFecha, DateTime datFechaHasta)
        {
            // Works like funSelectResumen but also splits by TPD_ID, grouping by the first three
            // columns.
            return funSelect("MCA_TIPO_MOVIMIENTO, TPD_ID, TPA_ID, SUM(MCA_VALOR) AS MCA_VALOR", "GROUP BY 1, 2, 3 ORDER BY 1 DESC, 2, 3",
                null, intEmpId, null, null, intCajaId, varUsuario, datFecha, datFechaHasta, varTipoCuadre);
        }

        public static List<clsUsuario> funSelectUsuariosCaja(int? intEmpId, string strFiltro)
        {
            // Lists users with a CAJA_USUARIO entry for any box of the company, or of every
            // company when intEmpId is null or below 1. Their names must contain strFiltro, and a
            // null or empty strFiltro matches every name.
            return clsDatos.funSelect<clsUsuario>(@"SELECT USU_USUARIO, USU_NOMBRE FROM USUARIO WHERE USU_USUARIO IN (SELECT USU_USUARIO
                FROM CAJA_USUARIO JOIN CAJA USING (CAJ_ID) WHERE IFNULL(@intEmpId, 0) < 1 OR EMP_ID = @intEmpId)
                AND USU_NOMBRE LIKE '%' || IFNULL(@strFiltro, '') || '%' ORDER BY USU_NOMBRE", new { intEmpId, strFiltro });
        }
    }
}
