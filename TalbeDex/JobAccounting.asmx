<%@ WebService Language="C#" Class="Obrefen.Spectre.JobAccounting" %>
