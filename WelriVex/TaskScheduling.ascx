<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.TaskScheduling" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="PrintControlQuotaInfo" Src="~/PrintControlQuotaInfo.ascx" %>
<asp:CustomValidator ID="valInvalidSchedule" runat="server" />
<uc:PrintControlQuotaInfo ID="mPrintControlQuotaInfo" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="mRowNeverContent" runat="server" /></asp:Table>
<asp:RadioButton ID="rbNever" runat="server" GroupName="Schedule" />
<asp:Table runat="server"><asp:TableRow ID="mRowNeverSpace" runat="server" /></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="mRowOnceContent" runat="server" /></asp:Table>
<asp:RadioButton ID="rbOnce" runat="server" GroupName="Schedule" />
<asp:Table runat="server"><asp:TableRow ID="mRowOnceSpace" runat="server" /></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="mRowHourlyContent" runat="server" /></asp:Table>
<asp:RadioButton ID="rbHourly" runat="server" GroupName="Schedule" />
<asp:DropDownList ID="ddlHours" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="mRowHourlySpace" runat="server" /></asp:Table>
<asp:RadioButton ID="rbDaily" runat="server" GroupName="Schedule" />
<asp:DropDownList ID="ddlDays" runat="server" />
<asp:RadioButton ID="rbWeekly" runat="server" GroupName="Schedule" />
<asp:DropDownList ID="ddlWeeks" runat="server" />
<asp:RadioButton ID="rbMonthly" runat="server" GroupName="Schedule" />
<asp:DropDownList ID="ddlMonths" runat="server" />
<asp:DropDownList ID="ddlDate" runat="server" />
<asp:Panel ID="pnlScheduler" runat="server" />
<gw:StyledLabel ID="headNextScheduled" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trDailyScheduler" runat="server" /></asp:Table>
<asp:Calendar ID="calNextDate" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trMonthlyScheduler" runat="server" /></asp:Table>
<asp:DropDownList ID="ddlNextMonth" runat="server" />
<asp:DropDownList ID="ddlNextYear" runat="server" />
<asp:DropDownList ID="ddlNextHour" runat="server" />
<gw:StyledLabel ID="slTimeSeparator" runat="server" />
<asp:DropDownList ID="ddlNextMinute" runat="server" />
