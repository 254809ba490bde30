<%@ WebService Language="C#" Class="EDIWS.Averbacao" %>
