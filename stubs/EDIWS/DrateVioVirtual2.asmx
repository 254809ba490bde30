<%@ WebService Language="C#" Class="EDIWS.DrateVioVirtual2" %>
