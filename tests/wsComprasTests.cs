namespace RetailWS.Tests
{
    public class wsComprasTests
    {
        [Fact]
        public void SelectPlanBuysUpToTheMaximumOnlyUnderTheMinimum()
        {
            XElement objResult = Llamar("wsCompras", "funSelectPlan", "strPrdID=1");
            Assert.Equal("15 85", objResult.Valores("INV_EXISTENCIA_ACTUAL") + " " + objResult.Valores("PRD_CANTIDAD_COMPRA"));
            Assert.Equal("0", Llamar("wsCompras", "funSelectPlan", "strPrdID=2").Valores("PRD_CANTIDAD_COMPRA"));
        }

        [Fact]
        public void SelectEscalasListsTheProductScalesInOrder()
        {
            Assert.Equal("0,5", Llamar("wsCompras", "funSelectEscalas", "intPrdID=1").Valores("ESC_DESCUENTO"));
        }

        [Fact]
        public void SelectCompraFiltersTheCompanyOrders()
        {
            Assert.Equal("1,3", Llamar("wsCompras", "funSelectCompra", "strTipo=&strEstado=APROBADO&intIdPedido=0&strPedido=&intEmpresa=1").Valores("PED_ID"));
            Assert.Equal("1", Llamar("wsCompras", "funSelectCompra", "strTipo=COMPRA&strEstado=&intIdPedido=0&strPedido=PC-001&intEmpresa=1").Valores("PED_ID"));
        }

        [Fact]
        public void UpdateCompraStoresTheStateThatSelectCompraShows()
        {
            Assert.Equal("1", Llamar("wsCompras", "funUpdateCompra", "intEstado=2&intIdPedido=2").Value);
            Assert.Equal("2", Llamar("wsCompras", "funSelectCompra", "strTipo=&strEstado=&intIdPedido=2&strPedido=&intEmpresa=1").Valores("PED_ESTADO_TRAN"));
        }

        [Fact]
        public void SelectDetalleListsTheLinesOfTheCompanyOrder()
        {
            Assert.Equal("24,12", Llamar("wsCompras", "funSelectDetalle", "intIdPedido=1&intEmpresa=1").Valores("DPE_CANTIDAD"));
            Assert.Equal("", Llamar("wsCompras", "funSelectDetalle", "intIdPedido=1&intEmpresa=2").Valores("DPE_CANTIDAD"));
        }
    }
}
