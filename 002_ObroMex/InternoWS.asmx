<%@ WebService Language="C#" CodeBehind="src/ObroMex/InternoWS/InternoWS.asmx.cs" Class="ObroMex.InternoWS.InternoWS" %>
