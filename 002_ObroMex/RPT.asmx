<%@ WebService Language="C#" CodeBehind="src/ObroMex/IRPT/RPT.asmx.cs" Class="ObroMex.IRPT.RPT" %>
