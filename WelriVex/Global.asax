<%@ Application Language="C#" Inherits="Obrefen.CWW.Global" %>
