<%@ WebService Language="C#" Class="EDIWS.Gnre" %>
