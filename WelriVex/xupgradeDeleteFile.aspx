<%@ Page Language="C#" AutoEventWireup="true" Inherits="xupgradeDeleteFile" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_Message" runat="server" />
<asp:CustomValidator ID="noSelectedFile" runat="server" />
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btn_Confirm" runat="server" Action="Event" Text="SDE_CONFIRM" OnClick="btnConfirm_Click" />
  <gw:StyledButton ID="btn_Cancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
