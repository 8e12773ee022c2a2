<%@ WebService Language="C#" CodeBehind="wsTransferencias.asmx.cs" Class="RetailWS.wsTransferencias" %>
