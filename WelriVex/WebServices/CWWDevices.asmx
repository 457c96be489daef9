<%@ WebService Language="C#" Class="Obrefen.CWW.WebServices.CWWDevices" %>
