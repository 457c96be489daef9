<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeAddTask" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="scheduleTask" Src="~/scheduleTask.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_link" runat="server" />
<uc:scheduleTask ID="ScheduleTask1" runat="server" />
<gw:StyledButton ID="btnFinish" runat="server" Action="Event" OnClick="btnFinish_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPage>
</html>
