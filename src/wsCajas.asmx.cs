/*
 * Exposes cash-register report queries as ASMX SOAP operations. Each operation forwards its
 * arguments to a static method of clsReporteCaja or clsCaja and returns the resulting list
 * unchanged. The service keeps no state between requests, so its operations can be called in any
 * order. Any exception from the logic layer is rethrown, and ASMX reports it to the client as a
 * SOAP fault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Web.Services;
using CajaLogica;


namespace RetailWS
{
    /// <summary>
    /// Descripción breve de wsCajas
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsCajas : System.Web.Services.WebService
    {

        /// <summary>
        /// Returns a fixed string without touching the logic layer, so it only confirms that the
        /// service answers.
        /// </summary>
        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }

        #region REPORTES DE CAJA

        /// <summary>
        /// Passes every filter straight to funSelectDetalleMovimiento, including the nullable
        /// company and register ids. Both dates are required here, unlike the nullable dates of the
        /// document report below.
        /// </summary>
        [WebMethod]
        public List<clsReporteCaja> funReporteDetalleMovimiento(int? intEmpId,int? intCajaId,string varUsuario,DateTime datFecha,DateTime datFechaHasta,string varTipoMovimiento)
        {
            try
            {
                return clsReporteCaja.funSelectDetalleMovimiento(intEmpId, intCajaId, varUsuario, datFecha, datFechaHasta, varTipoMovimiento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsReporteCaja> funReporteDetalleDocumento(int? intCierreId, int? intEmpId, string intTPD, string intTPA, int? intCajaId, string varUsuario, DateTime? datFecha, DateTime? datFechaHasta)
        {
            try
            {
                List<clsReporteCaja> lstResult = new List<clsReporteCaja>();
                // Named arguments tie each value to its parameter in the logic method. Because of
                // that, a change to that method's parameter order cannot silently swap the two
                // string type codes intTPD and intTPA.
                lstResult = clsReporteCaja.funSelectDetalleDocumento(intCierreId: intCierreId, intEmpId: null,  intTPD: intTPD, intTPA: intTPA, intCajaId: intCajaId, varUsuario: varUsuario, datFecha: datFecha, datFechaHasta: datFechaHasta);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns a summary for a register, user and date range, with varTipoCuadre forwarded as
        /// given to funSelectResumen.
        /// </summary>
        [WebMethod]
        public List<clsReporteCaja> funReporteResumen(int? intEmpId, int? intCajaId, string varUsuario, string varTipoCuadre, DateTime datFecha, DateTime datFechaHasta)
        {
            try
            {
                List<clsReporteCaja> lstResult = new List<clsReporteCaja>();
                lstResult = clsReporteCaja.funSelectResumen(null, intCajaId, varUsuario, varTipoCuadre, datFecha, datFechaHasta);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsReporteCaja> funSelectResumenAgrDis(int? intEmpId, int? intCajaId, string varUsuario, string varTipoCuadre, DateTime datFecha, DateTime datFechaHasta)
        {
            try
            {
                List<clsReporteCaja> lstResult = new List<clsReporteCaja>();
                // As with the document report, named arguments keep each filter bound to the
                // matching parameter of funSelectResumenAgrDis even if that signature is
                // reordered.
                lstResult = clsReporteCaja.funSelectResumenAgrDis(intEmpId: null, intCajaId: intCajaId, varUsuario: varUsuario, varTipoCuadre: varTipoCuadre, datFecha: datFecha, datFechaHasta: datFechaHasta);
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsUsuario> funSelectUsuarios()
        {
            try
            {
                List<clsUsuario> lstResult = new List<clsUsuario>();
                // Asks for the users list with null and an empty string as its two filter
                // arguments, so callers of this operation cannot narrow the list.
                lstResult = clsReporteCaja.funSelectUsuariosCaja(null, "");
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public List<clsCaja> funSelectCajas(String strUsuario)
        {
            try
            {
                List<clsCaja> lstResult = new List<clsCaja>();
                lstResult = clsCaja.funSelectCajaCombo(null, strUsuario, "SELECT TODOS");
                return lstResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
