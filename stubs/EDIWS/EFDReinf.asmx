<%@ WebService Language="C#" Class="EDIWS.EFDReinf" %>
