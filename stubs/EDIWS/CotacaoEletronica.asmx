<%@ WebService Language="C#" Class="EDIWS.CotacaoEletronica" %>
