<%@ WebService Language="C#" Class="EDIWS.DMSe" %>
