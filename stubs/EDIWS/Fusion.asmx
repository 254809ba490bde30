<%@ WebService Language="C#" Class="EDIWS.Fusion" %>
