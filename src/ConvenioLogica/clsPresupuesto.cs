/*
 * Reads sales budgets. The instance itself is the parameter object, so each method filters by
 * whichever of EMP_ID, PRT_ID, TER_ID and PRT_PERIODO the caller has set. funSelectGrafico joins
 * budget lines to sellers and adds what each seller actually sold in that period.
 */
using System.Collections.Generic;
using System.Linq;
using RetailWSLogica;

namespace ConvenioLogica
{
    public class clsPresupuesto
    {
        public int PRT_ID { get; set; }
        public int EMP_ID { get; set; }
        public int? TER_ID { get; set; }
        public string PRT_PERIODO { get; set; }
        public string PRT_DESCRIPCION { get; set; }
        public string TER_NOMBRE { get; set; }
        public decimal PDT_VALOR { get; set; }
        public decimal PDT_VENDIDO { get; set; }

        public List<clsPresupuesto> funSelectVendedores()
        {
            return clsDatos.funSelect<clsPresupuesto>("SELECT TER_ID, TER_NOMBRE FROM VENDEDOR ORDER BY TER_NOMBRE", this);
        }

        public List<clsPresupuesto> funSelectCombo()
        {
            // Returns the company's budgets that have at least one detail line for the seller.
            // When TER_ID is null or below 1, any detail line qualifies.
            return clsDatos.funSelect<clsPresupuesto>(@"SELECT * FROM PRESUPUESTO WHERE EMP_ID = @EMP_ID AND PRT_ID IN
                (SELECT PRT_ID FROM PRESUPUESTO_DETALLE WHERE IFNULL(@TER_ID, 0) < 1 OR TER_ID = @TER_ID) ORDER BY PRT_ID", this);
        }

        public clsPresupuesto funSelect()
        {
            // Returns null when the budget id does not belong to EMP_ID.
            return clsDatos.funSelect<clsPresupuesto>("SELECT * FROM PRESUPUESTO WHERE PRT_ID = @PRT_ID AND EMP_ID = @EMP_ID", this).FirstOrDefault();
        }

        public List<clsPresupuesto> funSelectGrafico()
        {
            // PDT_VENDIDO sums the seller's sales in the company whose VEN_FECHA, written as
            // year-month, equals PRT_PERIODO. PRT_PERIODO therefore has to use a four-digit year,
            // a dash and a two-digit month, and no sales gives 0. A null or empty PRT_PERIODO
            // keeps every period.
            return clsDatos.funSelect<clsPresupuesto>(@"SELECT PRT_ID, EMP_ID, TER_ID, TER_NOMBRE, PRT_PERIODO, PDT_VALOR,
                (SELECT IFNULL(SUM(VEN_TOTAL), 0) FROM VENTA WHERE VEN_EMP_ID = EMP_ID AND VEN_TER_ID = TER_ID AND strftime('%Y-%m', VEN_FECHA) = PRT_PERIODO) AS PDT_VENDIDO
                FROM PRESUPUESTO_DETALLE JOIN PRESUPUESTO USING (PRT_ID) JOIN VENDEDOR USING (TER_ID) WHERE PRT_ID = @PRT_ID AND EMP_ID = @EMP_ID AND (IFNULL(@TER_ID, 0) < 1 OR TER_ID = @TER_ID)
                AND (@PRT_PERIODO IS NULL OR PRT_PERIODO = @PRT_PERIODO) ORDER BY TER_ID, PRT_PERIODO", this);
        }
    }
}
