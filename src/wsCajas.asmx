<%@ WebService Language="C#" CodeBehind="wsCajas.asmx.cs" Class="RetailWS.wsCajas" %>
