<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.NavBar" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<div id="divNav" runat="server"></div>
<gw:GTopNavBar ID="Gtopnavbar" runat="server" />
