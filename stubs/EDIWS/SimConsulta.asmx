<%@ WebService Language="C#" Class="EDIWS.SimConsulta" %>
