<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Summary" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxSUmmary" runat="server" />
<asp:HiddenField ID="hdnConfigType" runat="server" />
<asp:GridView ID="grdSummary" runat="server" />
