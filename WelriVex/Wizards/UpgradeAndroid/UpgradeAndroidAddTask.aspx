<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.UpgradeAndroidAddTask" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_link" runat="server" />
<asp:TextBox ID="txt_TaskName" runat="server" />
<asp:CustomValidator ID="invalidTaskName" runat="server" />
<asp:RadioButton ID="rbtn_UpgradeNow" runat="server" GroupName="Upgrade" AutoPostBack="true" OnCheckedChanged="checkbox_checkedchanged" />
<asp:RadioButton ID="rbtn_UpgradeLater" runat="server" GroupName="Upgrade" AutoPostBack="true" OnCheckedChanged="checkbox_checkedchanged" />
<gw:StyledLabel ID="lbl_scheduleDate" runat="server" />
<asp:DropDownList ID="day_dropdown" runat="server" />
<asp:DropDownList ID="month_dropdown" runat="server" />
<asp:DropDownList ID="year_dropdown" runat="server" />
<asp:CustomValidator ID="invalidDate" runat="server" />
<gw:StyledLabel ID="lbl_scheduleTime" runat="server" />
<asp:DropDownList ID="hour_dropdown" runat="server" />
<asp:DropDownList ID="minute_dropdown" runat="server" />
<asp:CustomValidator ID="invalidTime" runat="server" />
<gw:StyledButton ID="btnFinish" runat="server" Action="Event" OnClick="btnFinish_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
