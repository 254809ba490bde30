<%@ WebService Language="C#" Class="Sascar.SasIntegraWSService" %>
