<%@ WebService Language="C#" Class="EDIWS.NFSe" %>
