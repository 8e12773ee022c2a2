/*
 * Exposes product lookups as SOAP operations. Each one forwards its arguments to a static method
 * of clsProductosWS and returns the list it gives back. The search and price operations take
 * company-scoped ids, while the type and brand lookups take a single text value. Errors are
 * rethrown to the client as SOAP faults.
 */
using RetailWSLogica;
using System;
using System.Collections.Generic;
using System.Web.Services;

namespace RetailWS
{
    /// <summary>
    /// Summary description for wsProductos
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsProductos : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }


        /// <summary>
        /// Both free-text arguments and all four ids are passed unchanged. No id is checked here,
        /// so zero or negative values reach the query as given.
        /// </summary>
        [WebMethod]
        public List<clsProductosWS> funSelectPorParametro(string strFiltro, string strParametro, int intIdEmpresa, int intIdConvenio, int intIdCaja, int intIdSucursal)
        {
            try
            {
                List<clsProductosWS> lstResult = new List<clsProductosWS>();
                lstResult = clsProductosWS.funSelectPorParametro(strFiltro, strParametro, intIdEmpresa, intIdConvenio, intIdCaja, intIdSucursal);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists prices for one product type and one brand within a company, all three given as int
        /// ids.
        /// </summary>
        [WebMethod]
        public List<clsProductosWS> funSelectPrecios(int intTipoProducto, int intIdMarca, int intIdEmpresa)
        {
            try
            {
                List<clsProductosWS> lstResult = new List<clsProductosWS>();
                lstResult = clsProductosWS.funSelectPrecios(intTipoProducto, intIdMarca, intIdEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// The single string is passed as it is to clsProductosWS.funSelectTipoProducto, with no
        /// company filter.
        /// </summary>
        [WebMethod]
        public List<clsProductosWS> funSelectTipoProducto(string strValor)
        {
            try
            {
                List<clsProductosWS> lstResult = new List<clsProductosWS>();
                lstResult = clsProductosWS.funSelectTipoProducto(strValor);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like the type lookup, this sends only the text value to funSelectMarca, with no company
        /// id.
        /// </summary>
        [WebMethod]
        public List<clsProductosWS> funSelectMarca(string strValor)
        {
            try
            {
                List<clsProductosWS> lstResult = new List<clsProductosWS>();
                lstResult = clsProductosWS.funSelectMarca(strValor);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
