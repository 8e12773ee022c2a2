<%@ WebService Language="C#" CodeBehind="wsProductos.asmx.cs" Class="RetailWS.wsProductos" %>
