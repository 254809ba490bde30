<%@ WebService Language="C#" Class="EDIWS.Interno" %>
