<%@ WebService Language="C#" CodeBehind="wsCompras.asmx.cs" Class="RetailWS.wsCompras" %>
