<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.resetPrinters" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="scheduleTask" Src="~/scheduleTask.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server" ID="boxWarning">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <gw:StyledLabel ID="StyledLabel1" runat="server" />
    <uc:scheduleTask ID="ScheduleTask1" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server" ID="boxPrevent">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body2">
    <gw:ButtonContainer runat="server" ID="ButtonContainer1">
      <gw:StyledButton ID="okButton" runat="server" Action="Event" Text="SDE_OK" OnClick="tbtn_Cancel_Click" />
    </gw:ButtonContainer>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer runat="server" ID="bcButtons">
  <gw:StyledButton ID="confirm_button" runat="server" Action="Event" Text="SDE_CONFIRM" OnClick="confirm_button_click" />
  <gw:StyledButton ID="cancel_button" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancel_button_click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
