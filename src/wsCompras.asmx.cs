/*
 * Exposes purchase plans, quantity scales and purchase orders as SOAP operations backed by
 * clsCompraWS, clsPedidoWS and clsDetallePedidoWS. The reads forward their arguments to static
 * query methods. The one write, funUpdateCompra, fills a new instance and calls its update method.
 * Orders listed by funSelectCompra can be expanded with funSelectDetalle and changed with
 * funUpdateCompra, all keyed by the order id.
 */
using RetailWSLogica;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Web.Services;

namespace RetailWS
{
    /// <summary>
    /// Descripción breve de wsCompras
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsCompras : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }


        /// <summary>
        /// The product id arrives here as a string, whereas funSelectEscalas takes it as an int.
        /// </summary>
        [WebMethod]
        public List<clsCompraWS> funSelectPlan(string strPrdID)
        {
            try
            {
                List<clsCompraWS> lstResult = new List<clsCompraWS>();
                lstResult = clsCompraWS.funSelectPlan(strPrdID);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsCompraWS> funSelectEscalas(int intPrdID)
        {
            try
            {
                List<clsCompraWS> lstResult = new List<clsCompraWS>();
                lstResult = clsCompraWS.funSelectEscalas(intPrdID);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Forwards the type, state, order id, order text and company filters unchanged to the
        /// static query.
        /// </summary>
        [WebMethod]
        public List<clsPedidoWS> funSelectCompra(string strTipo, string strEstado, int intIdPedido, string strPedido, int intEmpresa)
        {
            try
            {
                List<clsPedidoWS> lstResult = new List<clsPedidoWS>();
                lstResult = clsPedidoWS.funSelectCompra(strTipo, strEstado, intIdPedido, strPedido, intEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns 1 whenever funUpdateCompra completes without throwing. A failure never produces
        /// a different number; the client receives a SOAP fault instead.
        /// </summary>
        [WebMethod]
        public int funUpdateCompra(int intEstado, int intIdPedido)
        {
            try
            {
                clsPedidoWS ObjUpCompra = new clsPedidoWS();
                // Only the order id and the new transfer state are set, so every other property of
                // the new clsPedidoWS keeps its default value.
                ObjUpCompra.PED_ID = intIdPedido;
                ObjUpCompra.PED_ESTADO_TRAN = intEstado;
                ObjUpCompra.funUpdateCompra();
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the detail lines of one order, looked up by order id and company.
        /// </summary>
        [WebMethod]
        public List<clsDetallePedidoWS> funSelectDetalle(int intIdPedido, int intEmpresa)
        {
            try
            {
                List<clsDetallePedidoWS> lstResult = new List<clsDetallePedidoWS>();
                lstResult = clsDetallePedidoWS.funSelect(intIdPedido, intEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
