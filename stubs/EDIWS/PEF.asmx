<%@ WebService Language="C#" Class="EDIWS.PEF" %>
