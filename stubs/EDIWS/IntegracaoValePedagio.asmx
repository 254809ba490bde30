<%@ WebService Language="C#" Class="EDIWS.IntegracaoValePedagio" %>
