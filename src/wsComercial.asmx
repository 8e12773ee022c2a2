<%@ WebService Language="C#" CodeBehind="wsComercial.asmx.cs" Class="RetailWS.wsComercial" %>
