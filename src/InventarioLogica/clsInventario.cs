/*
 * Queries and adjusts the stock held in INVENTARIO per company, warehouse, product unit and lot.
 * The shared strDesde clause joins stock to product unit and product and applies the common
 * filters. The three queries each put their own select list before it and their own tail after it:
 * a plain listing, a valuation with min/max screening, and a turnover against transfers.
 * funUpdateTransferenciaInventario is the class's one writer and moves stock into or out of a lot.
 */
using System;
using System.Collections.Generic;
using RetailWSLogica;

namespace InventarioLogica
{
    public class clsInventario
    {
        public int INV_EMP_ID { get; set; }
        public int INV_BOD_ID { get; set; }
        public int PRU_ID { get; set; }
        public string PRD_CODIGO { get; set; }
        public string PRD_CODIGO_BARRAS { get; set; }
        public string PRD_DESCRIPCION { get; set; }
        public string PRU_TIPO_UNIDAD { get; set; }
        public string INV_LOTE { get; set; }
        public int INV_EXISTENCIA_ACTUAL { get; set; }
        public decimal PRD_COSTO { get; set; }
        public decimal INV_VALOR { get; set; }
        public int INV_CANTIDAD_TRANSFERIDA { get; set; }
        public decimal? INV_ROTACION { get; set; }
        public string INV_USUARIO_CREA { get; set; }

        /// <summary>
        /// The integer filters use &lt; 1 to mean no filter, because they arrive as int and cannot
        /// be null. The text filters are skipped when null or empty. The clause ends with a space,
        /// so callers append AND, GROUP BY or the rest of the SQL straight after it.
        /// </summary>
        private const string strDesde = @" FROM INVENTARIO JOIN PRODUCTO_UNIDAD ON PRU_ID = INV_PRU_ID JOIN PRODUCTO ON PRD_ID = PRU_PRD_ID
            WHERE INV_EMP_ID = @intEmpID AND (@intBodega < 1 OR INV_BOD_ID = @intBodega) AND (@strCodigo IS NULL OR PRD_CODIGO = @strCodigo)
            AND (@intTipoProd < 1 OR PRD_TIP_ID = @intTipoProd) AND (@intMarca < 1 OR PRD_MAR_ID = @intMarca)
            AND (@strCategoria IS NULL OR PRD_CAT_ID = @strCategoria) AND (@strTipoUnidad IS NULL OR PRU_TIPO_UNIDAD = @strTipoUnidad) ";

        public static List<clsInventario> funSelectPorBarras(string strBarras, int intEmpresa, int intBodega)
        {
            // The barcode lookup reuses the full search and turns every other filter off with
            // zeros and nulls.
            return funSelectPorProducto(null, strBarras, 0, null, 0, null, null, intEmpresa, intBodega);
        }

        public static List<clsInventario> funSelectPorCodigo(string strCodigo, int intEmpresa, int intBodega)
        {
            return funSelectPorProducto(strCodigo, null, 0, null, 0, null, null, intEmpresa, intBodega);
        }

        public static List<clsInventario> funSelectPorProducto(string strCodigo, string strCodigoBarras, int intTipoProd, string strDescripcion, int intMarca, string strCategoria, string strTipoUnidad, int intEmpID, int intBodega)
        {
            // A null or empty strDescripcion turns the LIKE pattern into '%%', which matches any
            // non-null description.
            return clsDatos.funSelect<clsInventario>(@"SELECT INV_EMP_ID, INV_BOD_ID, PRU_ID, PRD_CODIGO, PRD_CODIGO_BARRAS, PRD_DESCRIPCION, PRU_TIPO_UNIDAD,
                INV_LOTE, INV_EXISTENCIA_ACTUAL, PRD_COSTO" + strDesde + @"AND (@strCodigoBarras IS NULL OR PRD_CODIGO_BARRAS = @strCodigoBarras)
                AND PRD_DESCRIPCION LIKE '%' || IFNULL(@strDescripcion, '') || '%' ORDER BY PRD_CODIGO, INV_LOTE",
                new { strCodigo, strCodigoBarras, intTipoProd, strDescripcion, intMarca, strCategoria, strTipoUnidad, intEmpID, intBodega });
        }

        public static List<clsInventario> funSelectExistenciasValorizadas(string strCodigo, int intTipoProd, int intMinMax, int intMarca, string strCategoria, string strTipoUnidad, int intEmpID, string strSentencia, int intBodega)
        {
            // GROUP BY 1, 5 groups by PRU_ID and by the fifth column. That column holds the lot
            // only when strSentencia is 'LOTE' and is NULL otherwise, which gives one row per
            // unit. Example: lots of 10 and 5 at cost 6 give 60 and 30 per lot, or 15 × 6 = 90 for
            // the whole unit. HAVING keeps totals below PRD_MINIMO when intMinMax is 1 and above
            // PRD_MAXIMO when it is 2; any other value keeps every row.
            return clsDatos.funSelect<clsInventario>(@"SELECT PRU_ID, PRD_CODIGO, PRD_DESCRIPCION, PRU_TIPO_UNIDAD, CASE @strSentencia WHEN 'LOTE' THEN INV_LOTE END AS INV_LOTE,
                SUM(INV_EXISTENCIA_ACTUAL) AS INV_EXISTENCIA_ACTUAL, PRD_COSTO, SUM(INV_EXISTENCIA_ACTUAL) * PRD_COSTO AS INV_VALOR" + strDesde + @"GROUP BY 1, 5
                HAVING CASE @intMinMax WHEN 1 THEN SUM(INV_EXISTENCIA_ACTUAL) < PRD_MINIMO WHEN 2 THEN SUM(INV_EXISTENCIA_ACTUAL) > PRD_MAXIMO ELSE 1 END
                ORDER BY PRD_CODIGO, 5", new { strCodigo, intTipoProd, intMinMax, intMarca, strCategoria, strTipoUnidad, intEmpID, strSentencia, intBodega });
        }

        public static List<clsInventario> funSelectRotacion(string strCodigo, int intTipoProd, int intMinMax, int intMarca, string strCategoria, string strTipoUnidad, int intEmpID, string strSentencia, DateTime datInicio, DateTime datFin, int intBodega)
        {
            // The inner query sums stock per unit. For each unit it also totals the transfers that
            // left the warehouse with a creation day between datInicio and datFin inclusive, or
            // that left any warehouse when intBodega is below 1. The 1.0 * forces decimal
            // division, so 5 transferred over 10 in stock gives 0.5, not 0. INV_ROTACION is
            // nullable, so a NULL quotient is left unset.
            return clsDatos.funSelect<clsInventario>(@"SELECT *, 1.0 * INV_CANTIDAD_TRANSFERIDA / INV_EXISTENCIA_ACTUAL AS INV_ROTACION FROM (SELECT PRU_ID, PRD_CODIGO,
                PRD_DESCRIPCION, PRU_TIPO_UNIDAD, SUM(INV_EXISTENCIA_ACTUAL) AS INV_EXISTENCIA_ACTUAL, (SELECT IFNULL(SUM(TRI_CANTIDAD), 0) FROM TRANSFERENCIA
                WHERE TRI_EMP_ID = @intEmpID AND TRI_PRU_ID = PRU_ID AND (@intBodega < 1 OR TRI_ID_ORIGEN = @intBodega)
                AND date(TRI_FECHA_CREA) BETWEEN date(@datInicio) AND date(@datFin)) AS INV_CANTIDAD_TRANSFERIDA" + strDesde + "GROUP BY PRU_ID) ORDER BY PRD_CODIGO",
                new { strCodigo, intTipoProd, intMarca, strCategoria, strTipoUnidad, intEmpID, datInicio, datFin, intBodega });
        }

        /// <summary>PRD_DESCRIPCION trae la transacción (EGRESO resta, INGRESO suma y crea el lote si falta) y PRU_TIPO_UNIDAD el lote.</summary>
        public void funUpdateTransferenciaInventario()
        {
            // The INSERT must run before the UPDATE, so that an INGRESO into a new lot has a row
            // for the UPDATE to add to. The UPDATE touches only the lowest INV_ID for that
            // company, unit and lot. An EGRESO on a lot with no row changes nothing, and any other
            // transaction adds 0 but still records the user. Example: an EGRESO of 4 on a lot
            // holding 40 leaves 36.
            clsDatos.funEjecutar(@"INSERT INTO INVENTARIO (INV_EMP_ID, INV_PRU_ID, INV_LOTE) SELECT @INV_EMP_ID, @PRU_ID, @PRU_TIPO_UNIDAD
                WHERE @PRD_DESCRIPCION = 'INGRESO' AND NOT EXISTS (SELECT 1 FROM INVENTARIO WHERE INV_EMP_ID = @INV_EMP_ID AND INV_PRU_ID = @PRU_ID AND INV_LOTE = @PRU_TIPO_UNIDAD);
                UPDATE INVENTARIO SET INV_USUARIO_CREA = @INV_USUARIO_CREA, INV_EXISTENCIA_ACTUAL = INV_EXISTENCIA_ACTUAL + CASE @PRD_DESCRIPCION
                WHEN 'INGRESO' THEN @INV_EXISTENCIA_ACTUAL WHEN 'EGRESO' THEN -@INV_EXISTENCIA_ACTUAL ELSE 0 END WHERE INV_ID = (SELECT MIN(INV_ID)
                FROM INVENTARIO WHERE INV_EMP_ID = @INV_EMP_ID AND INV_PRU_ID = @PRU_ID AND INV_LOTE = @PRU_TIPO_UNIDAD)", this);
        }
    }
}
