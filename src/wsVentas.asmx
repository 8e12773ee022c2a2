<%@ WebService Language="C#" CodeBehind="wsVentas.asmx.cs" Class="RetailWS.wsVentas" %>
