<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterCloneTaskResultsControl" %>
<asp:Repeater ID="printerUpgrade" runat="server" OnItemDataBound="printerUpgrade_OnItemDataBound" />
