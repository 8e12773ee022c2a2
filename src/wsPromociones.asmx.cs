/*
 * Exposes one SOAP query that tells a client whether automatic promotions apply for a company. It
 * does so by turning the logic layer's result into a bool.
 */
using RetailWSLogica;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Web.Services;

namespace RetailWS
{
    /// <summary>
    /// Descripción breve de wsPromociones
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsPromociones : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        [WebMethod]
        public bool funSelectPromoAut(int intEmpId)
        {
            try
            {
                bool blnResult = false;
                // Equals(1) yields true only when the returned value equals the int 1; any other
                // value, such as 0 or 2, gives false.
                blnResult = clsPromocionesWS.funSelectPromoAut(intEmpId).Equals(1);
                return blnResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
