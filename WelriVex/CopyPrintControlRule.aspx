<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CopyPrintControlRule" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="boxPrintControlRuleIdentity" runat="server"><gw:BoundBox_Head ID="boxPrintControlRuleIdentityHead" runat="server" /><gw:BoundBox_Body ID="boxPrintControlRuleIdentityBody" runat="server">
<asp:Table ID="Table2" runat="server">
  <asp:TableRow ID="tr_NewRuleName" runat="server"><asp:TableCell ID="TableCell2" runat="server">
    <gw:StyledLabel ID="StyledLabelNewRuleName" runat="server" />
    <asp:TextBox ID="textBoxName" runat="server" />
    <asp:CustomValidator ID="invalidName" runat="server" />
  </asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body></gw:BoundBox>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="URL" Text="SDE_CANCEL" NavigateUrl="~/Administration/JobControls/PrintControlRules.aspx" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageAdmin>
</html>
