<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.install2a" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table ID="tblAddServer" runat="server">
  <asp:TableRow><asp:TableCell>
    <gw:StyledLabel ID="label_notice" runat="server" />
    <gw:ButtonContainer runat="server">
      <gw:StyledButton ID="cancelButton2" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
    </gw:ButtonContainer>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table ID="tblSelectServer" runat="server">
  <asp:TableRow><asp:TableCell>
    <asp:DropDownList ID="selInstallServerID" runat="server" />
    <asp:CustomValidator ID="serverError" runat="server" />
    <gw:ButtonContainer runat="server">
      <gw:StyledButton ID="continueButton" runat="server" Action="Event" Text="SDE_CONTINUE" OnClick="btnContinue_Click" />
      <gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
    </gw:ButtonContainer>
  </asp:TableCell></asp:TableRow>
</asp:Table>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
