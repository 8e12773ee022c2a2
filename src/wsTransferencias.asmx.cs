/*
 * Exposes stock transfer and inventory operations as SOAP methods built on RetailWSLogica and
 * InventarioLogica classes. Queries forward their arguments to static methods and return the lists
 * unchanged. Writes fill a new logic object's properties and then call its instance method, so the
 * properties must be set first. funInsertarTransferencia is the one operation that chains two
 * calls: it inserts a row and, when needed, reads it back to learn its sequence. Exceptions are
 * rethrown and reach the client as SOAP faults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Web.Services;
using RetailWSLogica;
using InventarioLogica;

namespace RetailWS
{
    /// <summary>
    /// Descripción breve de wsTransferencias
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsTransferencias : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        /// <summary>
        /// Inserts one transfer line built from the fourteen arguments and returns its transfer
        /// sequence string.
        /// </summary>
        [WebMethod]
        public string funInsertarTransferencia(int TRI_EMP_ID, int TRI_PRU_ID, string TRI_LOTE, DateTime TRI_FECHA_ELABORACION, DateTime TRI_FECHA_CADUCIDAD, int TRI_CANTIDAD, decimal TRI_COSTO, decimal TRI_PVF, decimal TRI_MARGEN, int TRI_ESTADO_TRANSFERENCIA, int TRI_ID_ORIGEN, int TRI_ID_DESTINO, string TRI_USUARIO_CREA, string TRI_SEC_TRANSF)
        {
            clsTransferenciaWS objTransferencia = new clsTransferenciaWS();
            clsTransferenciaWS objTransImp = new clsTransferenciaWS();
            int intTri_ID = -1;
            string strTriSecuencial = "";
            try
            {
                objTransferencia.TRI_EMP_ID = TRI_EMP_ID;
                objTransferencia.TRI_PRU_ID = TRI_PRU_ID;
                objTransferencia.TRI_LOTE = TRI_LOTE;
                objTransferencia.TRI_FECHA_ELABORACION = TRI_FECHA_ELABORACION;
                objTransferencia.TRI_FECHA_CADUCIDAD = TRI_FECHA_CADUCIDAD;
                objTransferencia.TRI_CANTIDAD = TRI_CANTIDAD;
                objTransferencia.TRI_COSTO = TRI_COSTO;
                objTransferencia.TRI_PVF = TRI_PVF;
                objTransferencia.TRI_MARGEN = TRI_MARGEN;
                objTransferencia.TRI_ESTADO_TRANSFERENCIA = TRI_ESTADO_TRANSFERENCIA;
                objTransferencia.TRI_ID_ORIGEN = TRI_ID_ORIGEN;
                objTransferencia.TRI_ID_DESTINO = TRI_ID_DESTINO;
                objTransferencia.TRI_USUARIO_CREA = TRI_USUARIO_CREA;
                objTransferencia.TRI_SEC_TRANSF = TRI_SEC_TRANSF;
                // funInsert returns the new row's id, which is used only to re-read the row in the
                // branch below.
                intTri_ID = objTransferencia.funInsert();

                 // Only an empty string triggers the read-back. For example, "" inserts row 57,
                 // then funSelectUno(57, company) is loaded and its stored TRI_SEC_TRANSF is
                 // returned. A non-empty sequence is echoed back as passed, and null, which is not
                 // equal to "", is also echoed, as null.
                 if (TRI_SEC_TRANSF == "")
                 {
                    objTransImp = clsTransferenciaWS.funSelectUno(intTri_ID, objTransferencia.TRI_EMP_ID);
                   strTriSecuencial = objTransImp.TRI_SEC_TRANSF;
                  
                 }
                 else
                 {
                    strTriSecuencial = TRI_SEC_TRANSF;
                 }

                return strTriSecuencial;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns adjustment rows for one origin id within a company.
        /// </summary>
        [WebMethod]
        public List<clsTransferenciaWS> funSelectAjustes(int intIDOrigen, int intEmpID)
        {
            try
            {
                List<clsTransferenciaWS> lstResult = new List<clsTransferenciaWS>();
                lstResult = clsTransferenciaWS.funSelectAjustes(intIDOrigen, intEmpID);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// strSentencia is passed through unchanged alongside the origin, the company and the date
        /// range.
        /// </summary>
        [WebMethod]
        public List<clsTransferenciaWS> funSelectTransfTodas(int intIDOrigen, int intEmpID, string strSentencia, DateTime datFechaInicio, DateTime datFechaFin)
        {
            try
            {
                List<clsTransferenciaWS> lstResult = new List<clsTransferenciaWS>();
                lstResult = clsTransferenciaWS.funSelectTransfTodas(intIDOrigen, intEmpID, strSentencia, datFechaInicio, datFechaFin);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsInventario> funSelectPorBarras(string strBarras, int intEmpresa)
        {
            try
            {
                List<clsInventario> lstResult = new List<clsInventario>();
                // The caller cannot choose a bodega here. The value -1 is passed in that position,
                // the same value funSelectPorProducto passes where it labels the argument
                // intBodega.
                lstResult = clsInventario.funSelectPorBarras(strBarras, intEmpresa, -1);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }
        [WebMethod]
        public List<clsInventario> funSelectPorCodigo(string strCodigo, int intEmpresa)
        {
            try
            {
                List<clsInventario> lstResult = new List<clsInventario>();
                // Same fixed -1 bodega argument as the barcode lookup, with the product code in
                // place of the barcode.
                lstResult = clsInventario.funSelectPorCodigo(strCodigo, intEmpresa, -1);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        [WebMethod]
        public List<clsTransferencia> funSelectPorLote(int intEmpresa, string strLote, int intProducto)
        {
            try
            {
                List<clsTransferencia> lstResult = new List<clsTransferencia>();
                // The fixed -1 again fills the last argument, after company, lot and product.
                lstResult = clsTransferencia.funSelectPorLote(intEmpresa, strLote, intProducto, -1);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// A variant of funSelectPorLote in which the client supplies the bodega and a strSentencia
        /// value instead of the fixed -1.
        /// </summary>
        [WebMethod]
        public List<clsTransferencia> funSelectPorLoteAdv(int intEmpresa, string strLote, int intProducto, int intBodega, string strSentencia)
        {
            try
            {
                List<clsTransferencia> lstResult = new List<clsTransferencia>();
                lstResult = clsTransferencia.funSelectPorLoteAdv(intEmpresa, strLote, intProducto, intBodega, strSentencia);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns categories of one state within a company.
        /// </summary>
        [WebMethod]
        public List<clsCategoria> funSelectTipo(int intEstado, int intEmpresa)
        {
            try
            {
                List<clsCategoria> lstResult = new List<clsCategoria>();
                lstResult = clsCategoria.funSelectTipo(intEstado, intEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        [WebMethod]
        public clsCategoria funSelectCategoriaUno(int intID, int intEmpresa)
        {
            try
            {
                clsCategoria objResult = new clsCategoria();
                // The logic method takes the id as text, so the int is converted with ToString
                // before the lookup; for example, 12 becomes "12".
                objResult = clsCategoria.funSelectUnoByID(intID.ToString(), intEmpresa);
                return objResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsCategoria> funSelectCategoriaTodos(string strCategoria, int intEmpresa)
        {
            try
            {
                List<clsCategoria> lstResult = new List<clsCategoria>();
                lstResult = clsCategoria.funSelectTodos(strCategoria, intEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns clsMarca entries matching strLaboratorio within the company.
        /// </summary>
        [WebMethod]
        public List<clsMarca> funSelectDesc(string strLaboratorio, int intEmpresa)
        {
            try
            {
                List<clsMarca> lstResult = new List<clsMarca>();
                lstResult = clsMarca.funSelectDesc(strLaboratorio, intEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Shares its name with an operation on wsProductos but belongs to a separate service, and
        /// this one returns clsProducto entries filtered by company.
        /// </summary>
        [WebMethod]
        public List<clsProducto> funSelectTipoProducto(string strProducto, int intEmpresa)
        {
            try
            {
                List<clsProducto> lstResult = new List<clsProducto>();
                lstResult = clsProducto.funSelectTipoProducto(strProducto, intEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Passes eight product filters and then -1 for the bodega, so the client can filter by
        /// product attributes but not by bodega.
        /// </summary>
        [WebMethod]
        public List<clsInventario> funSelectPorProducto(string strCodigo, string strCodigoBarras, int intTipoProd, string strDescripcion, int intMarca, string strCategoria, string strTipoUnidad, int intEmpID)
        {
            try
            {
                List<clsInventario> lstResult = new List<clsInventario>();
                lstResult = clsInventario.funSelectPorProducto(strCodigo, strCodigoBarras, intTipoProd, strDescripcion, intMarca, strCategoria, strTipoUnidad, intEmpID, -1/*intBodega*/);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends nothing back, so success is signalled only by the absence of a SOAP fault.
        /// </summary>
        [WebMethod]
        public void funUpdateTransferenciaInventario(int intCantidad, string strUsuario, int intProducto, string strTransaccion, int intEmpID, string strLote)
        {
            try
            {
                clsInventario objInventario = new clsInventario();
                objInventario.INV_EXISTENCIA_ACTUAL = intCantidad;
                objInventario.INV_USUARIO_CREA = strUsuario;
                objInventario.INV_EMP_ID = intEmpID;
                objInventario.PRU_ID = intProducto;
                // The transaction text travels in PRD_DESCRIPCION, the lot in PRU_TIPO_UNIDAD and
                // the quantity in INV_EXISTENCIA_ACTUAL. These are the properties through which
                // funUpdateTransferenciaInventario receives those values.
                objInventario.PRD_DESCRIPCION = strTransaccion;
                objInventario.PRU_TIPO_UNIDAD = strLote;
                objInventario.funUpdateTransferenciaInventario();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Updates an existing transfer line identified by intID and intEmpID, recording the sent
        /// quantity, the received quantity and the new state.
        /// </summary>
        [WebMethod]
        public void funUpdateTransferencia(int intID, int intCantidad, int intCantidadRecibida, string strUsuario, int intEmpID, int intEstado, string strObservacion, string strObsGlobal)
        {
            try
            {
                clsTransferencia objTransferencia = new clsTransferencia();
                objTransferencia.TRI_ID = intID;
                objTransferencia.TRI_CANTIDAD = intCantidad;
                objTransferencia.TRI_CANTIDAD_RECIBIDA = intCantidadRecibida;
                objTransferencia.TRI_USUARIO_CREA = strUsuario;
                objTransferencia.TRI_EMP_ID = intEmpID;
                objTransferencia.TRI_ESTADO_TRANSFERENCIA = intEstado;
                // strObservacion is carried in TRI_LOTE and strObsGlobal in TRI_USUARIO_MODIFICA.
                // These are the only properties through which the two observations reach
                // funUpdateTransferencia.
                objTransferencia.TRI_LOTE = strObservacion;
                objTransferencia.TRI_USUARIO_MODIFICA = strObsGlobal;
                objTransferencia.funUpdateTransferencia();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Passes nine filters straight to funSelectExistenciasValorizadas, among them intMinMax,
        /// strSentencia and a bodega chosen by the client.
        /// </summary>
        [WebMethod]
        public List<clsInventario> funSelectExistenciasValorizadas(string strCodigo, int intTipoProd, int intMinMax, int intMarca, string strCategoria, string strTipoUnidad, int intEmpID, string strSentencia, int intBodega)
        {
            try
            {
                List<clsInventario> lstResult = new List<clsInventario>();
                lstResult = clsInventario.funSelectExistenciasValorizadas(strCodigo, intTipoProd, intMinMax, intMarca, strCategoria, strTipoUnidad, intEmpID, strSentencia, intBodega);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// This method has no try/catch, unlike the methods above, though its exceptions still
        /// propagate to the client as SOAP faults.
        /// </summary>
        [WebMethod]
        public List<clsInventario> funSelectRotacion(string strCodigo, int intTipoProd, int intMinMax, int intMarca, string strCategoria, string strTipoUnidad, int intEmpID, string strSentencia, DateTime datInicio, DateTime datFin, int intBodega)
        {
            List<clsInventario> lstResult = new List<clsInventario>();
            lstResult = clsInventario.funSelectRotacion(strCodigo, intTipoProd, intMinMax, intMarca, strCategoria, strTipoUnidad, intEmpID, strSentencia, datInicio, datFin, intBodega);
            return lstResult;
        }

        /// <summary>
        /// Also without try/catch, this returns the clsTomaFisica entries that
        /// clsTomaFisica.funSelectTipo gives for the company and strSentencia.
        /// </summary>
        [WebMethod]
        public List<clsTomaFisica> funSelectTipoTomaFisica(string strSentencia, int intEmpID)
        {
            List<clsTomaFisica> lstResult = new List<clsTomaFisica>();
            lstResult = clsTomaFisica.funSelectTipo(strSentencia, intEmpID);
            return lstResult;
        }
    }
}
