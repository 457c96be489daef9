<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportRecipients" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server">
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:TextBox ID="txtNewRecipient" runat="server" />
    <asp:CustomValidator ID="valEmailRequired" runat="server" />
    <asp:RegularExpressionValidator ID="valValidEmail" runat="server" ControlToValidate="txtNewRecipient" />
    <asp:CustomValidator ID="valDuplicateEmail" runat="server" ControlToValidate="txtNewRecipient" OnServerValidate="isNewRecipient" />
    <gw:StyledButton ID="btnAdd" runat="server" Action="Event" Text="SDE_ADD" OnClick="btnAdd_Click" />
  </asp:TableCell></asp:TableRow>
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <asp:ListBox ID="cbCurrentRecipients" runat="server" SelectionMode="Multiple" />
    <asp:CustomValidator ID="valEmailCount" runat="server" />
    <asp:CustomValidator ID="valEmailSend" runat="server" />
    <gw:StyledButton ID="btnDelete" runat="server" Action="Event" Text="SDE_DELETE" CausesValidation="false" OnClick="btnDelete_Click" />
    <gw:StyledButton ID="btnDeleteAll" runat="server" Action="Event" Text="SDE_DELETE_ALL" CausesValidation="false" OnClick="btnDeleteAll_Click" />
  </asp:TableCell></asp:TableRow>
</asp:Table>
