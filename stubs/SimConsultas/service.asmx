<%@ WebService Language="C#" Class="SimConsultas.Servico" %>
