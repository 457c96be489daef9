<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.groupEmailAlertsFilterGridControl" %>
<asp:Repeater ID="groupFilterRepeater" runat="server" OnItemDataBound="groupFilterRepeater_ItemDataBound" OnItemCommand="groupFilterRepeater_ItemCommand" />
<asp:Table runat="server"><asp:TableRow ID="trNoItems" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:CustomValidator ID="ParentMatchValidator" runat="server" />
<div id="parenMessage" runat="server"></div>
<asp:HiddenField ID="closeParenMsg" runat="server" />
<asp:HiddenField ID="openParenMsg" runat="server" />
