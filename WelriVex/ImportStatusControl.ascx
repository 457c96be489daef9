<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ImportStatusControl" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="ImportBoundBox" runat="server" />
<cc1:LabeledTextBox ID="lastImportStart" runat="server" />
<cc1:LabeledTextBox ID="lastImportEnd" runat="server" />
<cc1:LabeledTextBox ID="lastImportStatus" runat="server" />
<asp:Panel ID="recordStatsPanel" runat="server" />
<cc1:LabeledTextBox ID="recordsTotal" runat="server" />
<cc1:LabeledTextBox ID="recordsAdded" runat="server" />
<cc1:LabeledTextBox ID="recordsUpdated" runat="server" />
<cc1:LabeledTextBox ID="recordsDeleted" runat="server" />
<cc1:LabeledTextBox ID="recordsErrorCount" runat="server" />
