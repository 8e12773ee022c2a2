/*
 * Tests the web services end to end. Llamar builds a SOAP envelope, posts it to the service's
 * .asmx page and returns the method's Result element. Leer flattens that element into a string the
 * tests can compare. One theory checks that every service answers HelloWorld, and a table of rows
 * checks each read method against the seeded data. Four facts each call an update or insert and
 * then read the change back through a select.
 */
using System.Text;

namespace RetailWS.Tests
{
    // Calls each web method over SOAP 1.1 on the host that tests/run started, against the data of data.sql.
    public class RetailWSTests
    {
        /// <summary>
        /// The base address comes from RETAILWS_URL with a slash added, so the relative service
        /// pages resolve under it. All tests share this one client.
        /// </summary>
        static readonly HttpClient objCliente = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("RETAILWS_URL") + "/") };
        /// <summary>
        /// This namespace qualifies the request body, the SOAPAction header and the element names
        /// searched in the response.
        /// </summary>
        static readonly XNamespace ns = "http://tempuri.org/";

        // strMetodo: "wsX.funY"; strArgumentos: "name=value&…", a name alone is sent as nil, a left-out argument is null too.
        static XElement Llamar(string strMetodo, string strArgumentos)
        {
            // Index 0 is the service page and index 1 the method name, which also names the body
            // element, the SOAPAction and the Result element.
            string[] arrMetodo = strMetodo.Split('.');
            // Each name=value pair becomes an element. A name with no '=' becomes a nil element,
            // and 'name=' becomes an empty element. Example: 'intEmpId&intTPA=1' gives <intEmpId
            // xsi:nil="true"/><intTPA>1</intTPA>. An empty argument string gives an empty body,
            // because empty entries are dropped.
            string strCuerpo = string.Concat(strArgumentos.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split('=')).Select(a => a.Length < 2 ? $"<{a[0]} xsi:nil=\"true\"/>" : $"<{a[0]}>{a[1]}</{a[0]}>"));
            StringContent objPedido = new StringContent($"<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><Body><{arrMetodo[1]} xmlns=\"{ns}\">{strCuerpo}</{arrMetodo[1]}></Body></Envelope>", Encoding.UTF8, "text/xml");
            objPedido.Headers.Add("SOAPAction", $"\"{ns}{arrMetodo[1]}\"");
            // .Result blocks until the response arrives, which keeps the helper synchronous.
            HttpResponseMessage objRespuesta = objCliente.PostAsync(arrMetodo[0] + ".asmx", objPedido).Result;
            string strXml = objRespuesta.Content.ReadAsStringAsync().Result;
            // The response body is the assertion message, so a SOAP fault's text shows in the
            // failure.
            Assert.True(objRespuesta.IsSuccessStatusCode, strXml);
            // Returns null when the response has no Result element, and Leer reports that as
            // "nil". More than one such element throws.
            return XDocument.Parse(strXml).Descendants(ns + arrMetodo[1] + "Result").SingleOrDefault();
        }

        // Per field (separated by spaces) its values in every row, joined by commas; the value itself when no field is named; "nil" when no result.
        static string Leer(string strMetodo, string strArgumentos, string strCampos)
        {
            XElement objResult = Llamar(strMetodo, strArgumentos);
            // Example: the fields 'INV_LOTE INV_EXISTENCIA_ACTUAL' over two rows give 'L1,L2
            // 10,5'.
            return objResult == null ? "nil" : strCampos == "" ? objResult.Value
                : string.Join(" ", strCampos.Split(' ').Select(c => string.Join(",", objResult.Descendants(ns + c).Select(x => x.Value))));
        }

        /// <summary>
        /// Each service page must exist and answer its HelloWorld method.
        /// </summary>
        [Theory, InlineData("wsProductos"), InlineData("wsPromociones"), InlineData("wsVentas"), InlineData("wsCompras"), InlineData("wsCajas"), InlineData("wsComercial"), InlineData("wsTransferencias")]
        public void EachServiceAnswersHelloWorld(string strServicio)
        {
            Assert.Equal("Hello World", Leer(strServicio + ".HelloWorld", "", ""));
        }

        /// <summary>
        /// Each row gives the method, its arguments, the fields to read and the expected string.
        /// Several expectations follow from the SQL. A stock of 15 with a suggested purchase of 85
        /// means PRD_MAXIMO is 100. Lot values of 60 and 30 add up to the 90 the unit shows when
        /// lots are not split. A turnover of 1 is 10 transferred over 10 in stock. INGRESO comes
        /// before EGRESO because the summary sorts movement type in descending order. Rows that
        /// leave arguments out or send them as nil check that those filters switch off.
        /// </summary>
        [Theory]
        [InlineData("wsProductos.funSelectPorParametro", "strFiltro=CODIGO&strParametro=P001&intIdEmpresa=1&intIdConvenio=1&intIdCaja=1&intIdSucursal=2",
            "PRD_DESCRIPCION PRD_PRECIO PRD_PRECIO_CONVENIO INV_EXISTENCIA_ACTUAL", "Aspirina 500mg 10 9 5")]
        [InlineData("wsProductos.funSelectPorParametro", "strFiltro=BARRAS&strParametro=7862&intIdEmpresa=1&intIdCaja=1", "PRD_CODIGO", "P002")]
        [InlineData("wsProductos.funSelectPorParametro", "strFiltro=DESCRIPCION&strParametro=aspirina&intIdEmpresa=1&intIdCaja=1",
            "PRD_CODIGO PRD_PRECIO_CONVENIO INV_EXISTENCIA_ACTUAL", "P001 10 15")]
        [InlineData("wsProductos.funSelectPrecios", "intTipoProducto=2&intIdMarca=2&intIdEmpresa=1", "PRD_CODIGO PRD_PRECIO MAR_DESCRIPCION", "P002 8.5 Genfar")]
        [InlineData("wsProductos.funSelectTipoProducto", "strValor=cosm", "TIP_DESCRIPCION", "Cosmetico")]
        [InlineData("wsProductos.funSelectMarca", "strValor=gen", "MAR_ID", "2")]
        [InlineData("wsPromociones.funSelectPromoAut", "intEmpId=2", "", "false"), InlineData("wsPromociones.funSelectPromoAut", "intEmpId=1", "", "true")]
        [InlineData("wsVentas.funDatos", "strDesde=2026-11-01&strHasta=2026-11-30&strFiltro=1&intIdEmpresa=1", "VEN_TOTAL TER_NOMBRE", "100,50 Ana Torres,Ana Torres")]
        [InlineData("wsVentas.funSelectVendedores", "", "TER_NOMBRE", "Ana Torres,Luis Vera")]
        [InlineData("wsCompras.funSelectPlan", "strPrdID=1", "INV_EXISTENCIA_ACTUAL PRD_CANTIDAD_COMPRA", "15 85")]
        [InlineData("wsCompras.funSelectPlan", "strPrdID=2", "INV_EXISTENCIA_ACTUAL PRD_CANTIDAD_COMPRA", "40 0")]
        [InlineData("wsCompras.funSelectEscalas", "intPrdID=1", "ESC_DESDE ESC_DESCUENTO", "1,11 0,5")]
        [InlineData("wsCompras.funSelectCompra", "strTipo=COMPRA&strEstado=APROBADO&intEmpresa=1", "PED_NUMERO", "PC-001")]
        [InlineData("wsCompras.funSelectDetalle", "intIdPedido=1&intEmpresa=1", "PRD_CODIGO DPE_CANTIDAD", "P001,P002 24,12")]
        [InlineData("wsCajas.funReporteDetalleMovimiento", "intEmpId=1&intCajaId=1&varUsuario=ana&datFecha=2026-12-01&datFechaHasta=2026-12-02&varTipoMovimiento=INGRESO",
            "MCA_NUMERO_DOCUMENTO", "F-1,F-2")]
        [InlineData("wsCajas.funReporteDetalleDocumento", "intCierreId=7&intEmpId&intTPA=1&intCajaId&datFecha&datFechaHasta", "MCA_NUMERO_DOCUMENTO", "F-1,NC-1")]
        [InlineData("wsCajas.funReporteResumen", "datFecha=2026-12-01&datFechaHasta=2026-12-02", "MCA_TIPO_MOVIMIENTO TPA_ID MCA_VALOR", "INGRESO,INGRESO,EGRESO 1,2,1 32,35,5")]
        [InlineData("wsCajas.funSelectResumenAgrDis", "intCajaId=1&datFecha=2026-12-01&datFechaHasta=2026-12-03&varTipoCuadre=INGRESO", "TPD_ID TPA_ID MCA_VALOR", "1,1 1,2 60,35")]
        [InlineData("wsCajas.funSelectUsuarios", "", "USU_NOMBRE", "Ana Torres,Luis Vera")]
        [InlineData("wsCajas.funSelectCajas", "strUsuario=luis", "CAJ_ID CAJ_DESCRIPCION", "2 Caja 2")]
        [InlineData("wsComercial.funSelectVendedores", "", "TER_ID", "1,2")]
        [InlineData("wsComercial.funSelectCombo", "intVendedorId=1&intEmpId=1", "PRT_ID", "1"), InlineData("wsComercial.funSelectCombo", "intVendedorId&intEmpId=1", "PRT_ID", "1,2")]
        [InlineData("wsComercial.funSelectComboComisiones", "intVendedorId=2&intEmpId=1", "COM_PORCENTAJE", "3")]
        [InlineData("wsComercial.funSelect", "intPresupId=1&intEmpId=1", "PRT_DESCRIPCION", "Metas 2026")]
        [InlineData("wsComercial.funSelect", "intPresupId=1&intEmpId=2", "PRT_DESCRIPCION", "nil")]
        [InlineData("wsComercial.funSelectGrafico", "intPresupId=1&intEmpId=1&intVendedorId=1&strPeriodo=", "PRT_PERIODO PDT_VALOR PDT_VENDIDO", "2026-11,2026-12 200,200 150,30")]
        [InlineData("wsTransferencias.funSelectTransfTodas", "intIDOrigen=1&intEmpID=1&strSentencia=RECIBIDAS&datFechaInicio=2026-12-01&datFechaFin=2026-12-05", "TRI_ID", "3")]
        [InlineData("wsTransferencias.funSelectPorBarras", "strBarras=7861&intEmpresa=1", "INV_LOTE INV_EXISTENCIA_ACTUAL", "L1,L2 10,5")]
        [InlineData("wsTransferencias.funSelectPorLote", "intEmpresa=1&strLote=L1&intProducto=1", "TRI_ID", "1")]
        [InlineData("wsTransferencias.funSelectPorLoteAdv", "intEmpresa=1&intProducto=1&intBodega=2&strSentencia=ENVIADAS", "TRI_ID", "3")]
        [InlineData("wsTransferencias.funSelectTipo", "intEstado=1&intEmpresa=1", "CAT_NOMBRE", "Analgesicos,Antigripales")]
        [InlineData("wsTransferencias.funSelectCategoriaUno", "intID=2&intEmpresa=1", "CAT_NOMBRE", "Vitaminas")]
        [InlineData("wsTransferencias.funSelectCategoriaTodos", "strCategoria=gesic&intEmpresa=1", "CAT_NOMBRE", "Analgesicos")]
        [InlineData("wsTransferencias.funSelectDesc", "strLaboratorio=bay&intEmpresa=1", "MAR_ID", "1")]
        [InlineData("wsTransferencias.funSelectTipoProducto", "strProducto=med&intEmpresa=1", "TIP_ID", "1")]
        [InlineData("wsTransferencias.funSelectPorProducto", "intTipoProd=1&strDescripcion=aspirina&intMarca=1&strCategoria=1&strTipoUnidad=CAJA&intEmpID=1",
            "INV_LOTE", "L1,L2")]
        [InlineData("wsTransferencias.funSelectExistenciasValorizadas", "strCodigo=P001&intEmpID=1&strSentencia=LOTE",
            "INV_LOTE INV_VALOR", "L1,L2 60,30")]
        [InlineData("wsTransferencias.funSelectExistenciasValorizadas", "intMinMax=1&intEmpID=1",
            "PRD_CODIGO INV_VALOR", "P001 90")]
        [InlineData("wsTransferencias.funSelectRotacion", "strCodigo=P001&intEmpID=1"
            + "&datInicio=2026-12-01&datFin=2026-12-05&intBodega=1", "INV_CANTIDAD_TRANSFERIDA INV_EXISTENCIA_ACTUAL INV_ROTACION", "10 10 1")]
        [InlineData("wsTransferencias.funSelectTipoTomaFisica", "strSentencia=SELECT TODOS&intEmpID=1", "TTF_DESCRIPCION", "General,Ciclica")]
        public void WebMethodAnswersWhatTheDatabaseHolds(string strMetodo, string strArgumentos, string strCampos, string strEsperado)
        {
            // Leer makes the call and does the flattening, and the row's expectation is compared
            // as one whole string.
            Assert.Equal(strEsperado, Leer(strMetodo, strArgumentos, strCampos));
        }

        [Fact]
        public void UpdateCompraStoresTheStateThatSelectCompraShows()
        {
            // Sets the state of order 2 to 2, then the select for order 2 must show 2 in
            // PED_ESTADO_TRAN.
            Assert.Equal("1", Leer("wsCompras.funUpdateCompra", "intEstado=2&intIdPedido=2", ""));
            Assert.Equal("2", Leer("wsCompras.funSelectCompra", "intIdPedido=2&intEmpresa=1", "PED_ESTADO_TRAN"));
        }

        [Fact]
        public void InsertarTransferenciaNumbersANewDocumentAndAddsLinesToIt()
        {
            // TRI_SEC_TRANSF= is sent empty, so the first insert gets a new document number from
            // funInsert's numbering.
            string strLinea = "TRI_EMP_ID=1&TRI_PRU_ID=2&TRI_LOTE=LX&TRI_FECHA_ELABORACION=2026-01-01&TRI_FECHA_CADUCIDAD=2028-01-01&TRI_CANTIDAD=3&TRI_COSTO=4"
                + "&TRI_PVF=8.5&TRI_MARGEN=50&TRI_ESTADO_TRANSFERENCIA=1&TRI_ID_ORIGEN=1&TRI_ID_DESTINO=3&TRI_USUARIO_CREA=ana&TRI_SEC_TRANSF=";
            Assert.Equal("3", Leer("wsTransferencias.funInsertarTransferencia", strLinea, ""));
            // Appending 3 sends TRI_SEC_TRANSF=3, so the second line joins that document instead
            // of opening another.
            Assert.Equal("3", Leer("wsTransferencias.funInsertarTransferencia", strLinea + "3", ""));
            Assert.Equal("3,3", Leer("wsTransferencias.funSelectPorLote", "intEmpresa=1&strLote=LX&intProducto=2", "TRI_SEC_TRANSF"));
        }

        [Fact]
        public void UpdateTransferenciaMakesADifferentReceiptShowInSelectAjustes()
        {
            // Before the receipt, a single L1 line from warehouse 1 has a received quantity that
            // differs from the quantity sent.
            Assert.Equal("L1", Leer("wsTransferencias.funSelectAjustes", "intIDOrigen=1&intEmpID=1", "TRI_LOTE"));
            Llamar("wsTransferencias.funUpdateTransferencia", "intID=3&intCantidad=3&intCantidadRecibida=2&strUsuario=luis&intEmpID=1&intEstado=2&strObservacion=x&strObsGlobal=y");
            // The mismatch now lists that line under warehouse 2 with 2 received.
            Assert.Equal("2", Leer("wsTransferencias.funSelectAjustes", "intIDOrigen=2&intEmpID=1", "TRI_CANTIDAD_RECIBIDA"));
        }

        [Fact]
        public void UpdateTransferenciaInventarioTakesOutAndPutsInTheStockThatSelectPorCodigoShows()
        {
            // Takes 4 out of lot L3 of unit 2, then puts 6 into L9, a lot that the INGRESO
            // creates.
            Llamar("wsTransferencias.funUpdateTransferenciaInventario", "intCantidad=4&strUsuario=ana&intProducto=2&strTransaccion=EGRESO&intEmpID=1&strLote=L3");
            Llamar("wsTransferencias.funUpdateTransferenciaInventario", "intCantidad=6&strUsuario=ana&intProducto=2&strTransaccion=INGRESO&intEmpID=1&strLote=L9");
            // L3 shows 36, so it held 40 before; L9 shows 6, so its new row started at zero.
            Assert.Equal("L3,L9 36,6", Leer("wsTransferencias.funSelectPorCodigo", "strCodigo=P002&intEmpresa=1", "INV_LOTE INV_EXISTENCIA_ACTUAL"));
        }
    }
}
