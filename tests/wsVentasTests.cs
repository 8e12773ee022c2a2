namespace RetailWS.Tests
{
    public class wsVentasTests
    {
        [Fact]
        public void SelectPromoAutIsTheCompanySetting()
        {
            Assert.Equal("true", Llamar("wsPromociones", "funSelectPromoAut", "intEmpId=1").Value);
            Assert.Equal("false", Llamar("wsPromociones", "funSelectPromoAut", "intEmpId=2").Value);
        }

        [Fact]
        public void DatosListsTheSalesOfWholeDaysBySalesperson()
        {
            Assert.Equal("100,50", Llamar("wsVentas", "funDatos", "strDesde=2026-11-01&strHasta=2026-11-30&strFiltro=1&intIdEmpresa=1").Valores("VEN_TOTAL"));
            Assert.Equal("1,3,2", Llamar("wsVentas", "funDatos", "strDesde=2026-11-01&strHasta=2026-11-30&strFiltro=&intIdEmpresa=1").Valores("VEN_ID"));
        }

        [Fact]
        public void SelectVendedoresListsTheSalespeople()
        {
            Assert.Equal("Ana Torres,Luis Vera", Llamar("wsVentas", "funSelectVendedores").Valores("TER_NOMBRE"));
        }
    }
}
