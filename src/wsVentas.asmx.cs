/*
 * Exposes sales data as SOAP operations. Both operations forward to static methods of clsVentasWS
 * and return their lists unchanged, and errors are rethrown to the client as SOAP faults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Web.Services;
using RetailWSLogica;

namespace RetailWS
{
    /// <summary>
    /// Summary description for wsVentas
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsVentas : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }
        /// <summary>
        /// The date range arrives as two strings and is passed on without parsing, so funVentas
        /// decides which formats are accepted. The operation name funDatos differs from the logic
        /// method it calls.
        /// </summary>
        [WebMethod]
        public List<clsVentasWS> funDatos(string strDesde, string strHasta, string strFiltro, int intIdEmpresa)
        {
            try
            {
                List<clsVentasWS> lstResult = new List<clsVentasWS>();
                lstResult = clsVentasWS.funVentas(strDesde, strHasta, strFiltro, intIdEmpresa);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Takes no arguments, so the vendor list is not filtered by company here.
        /// </summary>
        [WebMethod]
        public List<clsVentasWS> funSelectVendedores()
        {
            try
            {
                List<clsVentasWS> lstResult = new List<clsVentasWS>();
                lstResult = clsVentasWS.funSelectVendedores();
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
