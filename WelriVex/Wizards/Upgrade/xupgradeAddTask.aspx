<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.xupgradeAddTask" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="scheduleTask" Src="~/scheduleTask.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_link" runat="server" />
<uc:scheduleTask ID="ScheduleTask1" runat="server" />
<gw:ButtonContainer runat="server">
<gw:StyledButton ID="btn_Finish" runat="server" Action="Event" Text="SDE_FINISH" OnClick="btnFinish_Click" />
<gw:StyledButton ID="btn_Cancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
