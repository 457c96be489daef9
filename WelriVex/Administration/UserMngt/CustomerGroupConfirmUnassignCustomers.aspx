<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerGroupConfirmUnassignCustomers" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table ID="tableRows" runat="server">
  <asp:TableRow ID="PageErrorRow" runat="server" Visible="false"><asp:TableCell><gw:StyledLabel ID="StyledLabel1" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow ID="DeleteWarningRow" runat="server"><asp:TableCell><gw:StyledLabel ID="labelDeleteWarning" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="URL" />
<gw:StyledButton ID="StyledButton1" runat="server" Text="Cancel" Action="URL" />
</Content>
</cww:MasterPageAdmin>
</html>
