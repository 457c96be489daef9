<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CopyPrintPolicyPlan" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table ID="Table2" runat="server">
  <asp:TableRow runat="server"><asp:TableCell ID="TableCell2" runat="server">
    <gw:StyledLabel ID="StyledLabelNewPlanName" runat="server" />
    <asp:TextBox ID="textBoxName" runat="server" />
    <asp:CustomValidator ID="invalidName" runat="server" />
  </asp:TableCell></asp:TableRow>
</asp:Table>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="URL" Text="SDE_CANCEL" NavigateUrl="~/Administration/JobControls/PrintPolicies.aspx" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageAdmin>
</html>
