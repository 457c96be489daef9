<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.LanguageEnumerationControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="ctrlBoundBox" runat="server">
<gw:BoundBox_Head ID="ctrlHead" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:DropDownList ID="ddlLanguages" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
