/*
 * Reads the product lines of one order, joined to the product for its code and description.
 */
using System.Collections.Generic;

namespace RetailWSLogica
{
    public class clsDetallePedidoWS
    {
        public int PRD_ID { get; set; }
        public string PRD_CODIGO { get; set; }
        public string PRD_DESCRIPCION { get; set; }
        public int DPE_CANTIDAD { get; set; }
        public decimal DPE_COSTO { get; set; }

        public static List<clsDetallePedidoWS> funSelect(int intIdPedido, int intEmpresa)
        {
            // An order id that belongs to another company returns no rows. Lines come back in
            // DPE_ID order.
            return clsDatos.funSelect<clsDetallePedidoWS>(@"SELECT PRD_ID, PRD_CODIGO, PRD_DESCRIPCION, DPE_CANTIDAD, DPE_COSTO
                FROM DETALLE_PEDIDO JOIN PEDIDO ON PED_ID = DPE_PED_ID JOIN PRODUCTO ON PRD_ID = DPE_PRD_ID
                WHERE DPE_PED_ID = @intIdPedido AND PED_EMP_ID = @intEmpresa ORDER BY DPE_ID", new { intIdPedido, intEmpresa });
        }
    }
}
