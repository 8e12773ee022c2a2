using System.Text;

namespace RetailWS.Tests
{
    /// <summary>
    /// Calls the web methods over SOAP 1.1 on the host that tests/run started; arguments as "name=value&amp;…", a left-out one is null.
    /// </summary>
    public static class Soap
    {
        static readonly HttpClient objCliente = new HttpClient { BaseAddress = new Uri(Environment.GetEnvironmentVariable("RETAILWS_URL") + "/") };
        static readonly XNamespace ns = "http://tempuri.org/";

        public static XElement Llamar(string strServicio, string strMetodo, string strArgumentos = "")
        {
            string strCuerpo = string.Concat(strArgumentos.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(a => a.Split('=')).Select(a => $"<{a[0]}>{a[1]}</{a[0]}>"));
            HttpRequestMessage objPedido = new HttpRequestMessage(HttpMethod.Post, strServicio + ".asmx") { Content = new StringContent(
                $"<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><{strMetodo} xmlns=\"{ns}\">{strCuerpo}</{strMetodo}></Body></Envelope>", Encoding.UTF8, "text/xml") };
            objPedido.Headers.Add("SOAPAction", $"\"{ns}{strMetodo}\"");
            HttpResponseMessage objRespuesta = objCliente.Send(objPedido);
            string strXml = objRespuesta.Content.ReadAsStringAsync().Result;
            Assert.True(objRespuesta.IsSuccessStatusCode, strXml);
            return XDocument.Parse(strXml).Descendants(ns + strMetodo + "Result").SingleOrDefault();
        }

        /// <summary>The values of one field in every row of a result, joined by commas.</summary>
        public static string Valores(this XElement objResultado, string strCampo)
        {
            return string.Join(",", objResultado.Descendants(ns + strCampo).Select(x => x.Value));
        }
    }
}
