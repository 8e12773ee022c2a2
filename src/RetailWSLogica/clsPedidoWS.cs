/*
 * Reads orders through optional filters and stores the transmission state of one order.
 */
using System;
using System.Collections.Generic;

namespace RetailWSLogica
{
    public class clsPedidoWS
    {
        public int PED_ID { get; set; }
        public string PED_TIPO { get; set; }
        public string PED_ESTADO { get; set; }
        public string PED_NUMERO { get; set; }
        public DateTime? PED_FECHA { get; set; }
        public int PED_ESTADO_TRAN { get; set; }

        public static List<clsPedidoWS> funSelectCompra(string strTipo, string strEstado, int intIdPedido, string strPedido, int intEmpresa)
        {
            // Text filters are skipped when null or empty, and intIdPedido when below 1, so only
            // the company is required.
            return clsDatos.funSelect<clsPedidoWS>(@"SELECT * FROM PEDIDO WHERE PED_EMP_ID = @intEmpresa
                AND (@strTipo IS NULL OR PED_TIPO = @strTipo) AND (@strEstado IS NULL OR PED_ESTADO = @strEstado)
                AND (@intIdPedido < 1 OR PED_ID = @intIdPedido) AND (@strPedido IS NULL OR PED_NUMERO = @strPedido) ORDER BY PED_ID",
                new { strTipo, strEstado, intIdPedido, strPedido, intEmpresa });
        }

        public void funUpdateCompra()
        {
            // The instance is the parameter object, so set PED_ID and PED_ESTADO_TRAN first; only
            // that one column changes.
            clsDatos.funEjecutar("UPDATE PEDIDO SET PED_ESTADO_TRAN = @PED_ESTADO_TRAN WHERE PED_ID = @PED_ID", this);
        }
    }
}
