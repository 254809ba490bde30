<%@ WebService Language="C#" Class="EDIWS.PelvivioRisk" %>
