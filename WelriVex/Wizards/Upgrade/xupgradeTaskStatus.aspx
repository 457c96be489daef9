<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.xupgradeTaskStatus" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="taskStatusControl" Src="~/Devices/CustomerView/taskStatusControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="taskResultsControl" Src="~/Devices/CustomerView/taskResultsControl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:taskStatusControl ID="taskStatus" runat="server" />
<asp:CustomValidator ID="noTask" runat="server" />
<uc:taskResultsControl ID="results" runat="server" />
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btn_OK" runat="server" Action="Event" Text="SDE_OK" OnClick="btnOK_Click" />
  <gw:StyledButton ID="btn_Stop" runat="server" Action="Event" Text="SDE_STOP" OnClick="btnStop_Click" />
</gw:ButtonContainer>
<gw:StyledLabel ID="lbl_note" runat="server" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
