/*
 * Exposes sales budget and commission lookups as SOAP operations. Each operation builds a fresh
 * clsPresupuesto or clsComision and fills the properties that serve as the query's inputs. It then
 * calls the instance method that reads them, so the properties must be set before that call.
 * Nothing is kept between requests, and errors are rethrown to the client as SOAP faults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;
using System.Web.Services;
using ConvenioLogica;

namespace RetailWS
{
    /// <summary>
    /// Descripción breve de wsComercial
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class wsComercial : System.Web.Services.WebService
    {

        [WebMethod]
        public string HelloWorld()
        {
            return "Hello World";
        }


        [WebMethod]
        public List<clsPresupuesto> funSelectVendedores()
        {
            try
            {
                clsPresupuesto ObjVendedor = new clsPresupuesto();
                return ObjVendedor.funSelectVendedores();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// intVendedorId is nullable and is copied into TER_ID unchanged. A null vendor therefore
        /// reaches funSelectCombo as a null filter, while the company id is always set.
        /// </summary>
        [WebMethod]
        public List<clsPresupuesto> funSelectCombo(int? intVendedorId, int intEmpId)
        {
            try
            {
                clsPresupuesto objPresup = new clsPresupuesto();
                objPresup.TER_ID = intVendedorId;
                objPresup.EMP_ID = intEmpId;

                return objPresup.funSelectCombo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors funSelectCombo but runs on clsComision, so both combos take the same inputs and
        /// differ only in the class that runs the query.
        /// </summary>
        [WebMethod]
        public List<clsComision> funSelectComboComisiones(int? intVendedorId, int intEmpId)
        {
            try
            {
                clsComision objComision = new clsComision();
                objComision.TER_ID = intVendedorId;
                objComision.EMP_ID = intEmpId;

                return objComision.funSelectCombo();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads a single clsPresupuesto located by the pair of budget id PRT_ID and company id
        /// EMP_ID.
        /// </summary>
        [WebMethod]
        public clsPresupuesto funSelect(int intPresupId, int intEmpId)
        {
            try
            {
                clsPresupuesto objPresup = new clsPresupuesto();
                objPresup.PRT_ID = intPresupId;
                objPresup.EMP_ID = intEmpId;
                return objPresup.funSelect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds the vendor and the period string to the budget and company keys before
        /// funSelectGrafico runs. strPeriodo is passed through without any check here.
        /// </summary>
        [WebMethod]
        public List<clsPresupuesto> funSelectGrafico(int intPresupId, int intEmpId,int? intVendedorId, string strPeriodo)
        {
            try
            {
                clsPresupuesto objPresup = new clsPresupuesto();
                objPresup.PRT_ID = intPresupId;
                objPresup.EMP_ID = intEmpId;
                objPresup.TER_ID = intVendedorId;
                objPresup.PRT_PERIODO = strPeriodo;
                return objPresup.funSelectGrafico();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
