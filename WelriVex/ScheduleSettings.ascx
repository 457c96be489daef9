<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ScheduleSettings" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="valInvalidSchedule" runat="server" OnServerValidate="ValidateSchedule" />
<asp:RadioButton ID="rbNever" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="RowOnce" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rbOnce" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="RowOnceLine" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="RowHour" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rbHourly" runat="server" />
<asp:DropDownList ID="ddlHours" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="RowHourLine" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rbDaily" runat="server" />
<asp:DropDownList ID="ddlDays" runat="server" />
<asp:RadioButton ID="rbWeekly" runat="server" />
<asp:DropDownList ID="ddlWeeks" runat="server" />
<asp:RadioButton ID="rbMonthly" runat="server" />
<asp:DropDownList ID="ddlMonths" runat="server" />
<asp:DropDownList ID="ddlDate" runat="server" />
<asp:Panel ID="pnlScheduler" runat="server" />
<gw:BoundBox ID="ctrlCalendarBox" runat="server">
<gw:BoundBox_Head ID="headNextScheduled" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="trDailyScheduler" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Calendar ID="calNextDate" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trMonthlyScheduler" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="ddlNextMonth" runat="server" />
<asp:DropDownList ID="ddlNextYear" runat="server" />
<asp:DropDownList ID="ddlNextHour" runat="server" />
<gw:StyledLabel ID="slTimeSeparator" runat="server" />
<asp:DropDownList ID="ddlNextMinute" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
