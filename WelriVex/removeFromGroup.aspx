<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.removeFromGroup" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_UIDataRepeater" Src="~/uc_UIDataRepeater.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server" ID="boxWarning">
  <gw:BoundBox_Body runat="server">
    <uc:uc_UIDataRepeater ID="uc_UIDataRepeater1" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btnConfirm" runat="server" Action="Event" Text="SDE_CONFIRM" OnClick="btnConfirm_Click" />
  <gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
