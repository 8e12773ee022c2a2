<%@ WebService Language="C#" CodeBehind="wsPromociones.asmx.cs" Class="RetailWS.wsPromociones" %>
