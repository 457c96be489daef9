<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkdrivertable" %>
