namespace RetailWS.Tests
{
    public class wsProductosTests
    {
        [Theory]
        [InlineData("wsProductos"), InlineData("wsPromociones"), InlineData("wsVentas"), InlineData("wsCompras")]
        public void EachServiceAnswersHelloWorld(string strServicio)
        {
            Assert.Equal("Hello World", Llamar(strServicio, "HelloWorld").Value);
        }

        static XElement PorParametro(string strArgumentos)
        {
            return Llamar("wsProductos", "funSelectPorParametro", "intIdEmpresa=1&intIdCaja=1&" + strArgumentos);
        }

        [Fact]
        public void SelectPorParametroGivesPriceAgreementPriceAndWarehouseStock()
        {
            XElement objResult = PorParametro("strFiltro=CODIGO&strParametro=P001&intIdConvenio=1&intIdSucursal=2");
            Assert.Equal("Aspirina 500mg 10 9 5", string.Join(" ", new[] { "PRD_DESCRIPCION", "PRD_PRECIO", "PRD_PRECIO_CONVENIO", "INV_EXISTENCIA_ACTUAL" }.Select(objResult.Valores)));
        }

        [Fact]
        public void SelectPorParametroMatchesCodesExactlyDescriptionsByPartAndOnlyTheCompany()
        {
            Assert.Equal("P002", PorParametro("strFiltro=BARRAS&strParametro=7862&intIdConvenio=0&intIdSucursal=-1").Valores("PRD_CODIGO"));
            Assert.Equal("", PorParametro("strFiltro=CODIGO&strParametro=P00&intIdConvenio=0&intIdSucursal=-1").Valores("PRD_CODIGO"));
            Assert.Equal("", PorParametro("strFiltro=OTRO&strParametro=P001&intIdConvenio=0&intIdSucursal=-1").Valores("PRD_CODIGO"));
            XElement objResult = PorParametro("strFiltro=DESCRIPCION&strParametro=aspirina&intIdConvenio=0&intIdSucursal=-1");
            Assert.Equal("P001 10 15", string.Join(" ", new[] { "PRD_CODIGO", "PRD_PRECIO_CONVENIO", "INV_EXISTENCIA_ACTUAL" }.Select(objResult.Valores)));
        }

        [Fact]
        public void SelectPreciosFiltersByTypeAndBrand()
        {
            Assert.Equal("P001,P002", Llamar("wsProductos", "funSelectPrecios", "intTipoProducto=0&intIdMarca=-1&intIdEmpresa=1").Valores("PRD_CODIGO"));
            Assert.Equal("8.5", Llamar("wsProductos", "funSelectPrecios", "intTipoProducto=2&intIdMarca=2&intIdEmpresa=1").Valores("PRD_PRECIO"));
            Assert.Equal("", Llamar("wsProductos", "funSelectPrecios", "intTipoProducto=1&intIdMarca=2&intIdEmpresa=1").Valores("PRD_CODIGO"));
        }

        [Fact]
        public void SelectTipoProductoFindsTypesByText()
        {
            Assert.Equal("Cosmetico", Llamar("wsProductos", "funSelectTipoProducto", "strValor=cosm").Valores("TIP_DESCRIPCION"));
        }

        [Fact]
        public void SelectMarcaFindsBrandsByText()
        {
            Assert.Equal("2", Llamar("wsProductos", "funSelectMarca", "strValor=gen").Valores("MAR_ID"));
        }
    }
}
