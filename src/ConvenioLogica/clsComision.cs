/*
 * Lists a company's commissions for a combo box, using the instance's own EMP_ID and TER_ID as the
 * query parameters.
 */
using System.Collections.Generic;
using RetailWSLogica;

namespace ConvenioLogica
{
    public class clsComision
    {
        public int COM_ID { get; set; }
        public int EMP_ID { get; set; }
        public int? TER_ID { get; set; }
        public string COM_DESCRIPCION { get; set; }
        public decimal COM_PORCENTAJE { get; set; }

        /// <summary>
        /// Set EMP_ID before calling. A TER_ID that is null or below 1 returns the commissions of
        /// every seller.
        /// </summary>
        public List<clsComision> funSelectCombo()
        {
            return clsDatos.funSelect<clsComision>(@"SELECT * FROM COMISION WHERE EMP_ID = @EMP_ID AND (IFNULL(@TER_ID, 0) < 1 OR TER_ID = @TER_ID) ORDER BY COM_ID", this);
        }
    }
}
