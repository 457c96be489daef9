<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphScheduleSettings" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="BoundBox1">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:CustomValidator ID="valInvalidSchedule" runat="server" OnServerValidate="ValidateSchedule" />
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="rbNever" runat="server" GroupName="grpSchedule" />
          <asp:RadioButton ID="rbOnce" runat="server" GroupName="grpSchedule" />
          <asp:RadioButton ID="rbHourly" runat="server" GroupName="grpSchedule" />
          <asp:DropDownList ID="ddlHours" runat="server" />
          <asp:RadioButton ID="rbDaily" runat="server" GroupName="grpSchedule" />
          <asp:DropDownList ID="ddlDays" runat="server" />
          <asp:RadioButton ID="rbWeekly" runat="server" GroupName="grpSchedule" />
          <asp:DropDownList ID="ddlWeeks" runat="server" />
          <asp:RadioButton ID="rbMonthly" runat="server" GroupName="grpSchedule" />
          <asp:DropDownList ID="ddlMonths" runat="server" />
          <asp:DropDownList ID="ddlDate" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<asp:Panel ID="pnlScheduler" runat="server">
<gw:BoundBox runat="server" ID="ctrlCalendarBox">
  <gw:BoundBox_Head ID="headNextScheduled" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body2">
    <asp:Table runat="server" ID="Table2">
      <asp:TableRow runat="server" ID="trDailyScheduler">
        <asp:TableCell runat="server">
          <asp:Calendar ID="calNextDate" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trMonthlyScheduler">
        <asp:TableCell runat="server">
          <asp:DropDownList ID="ddlNextMonth" runat="server" />
          <asp:DropDownList ID="ddlNextYear" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:DropDownList ID="ddlNextHour" runat="server" />
          <gw:StyledLabel ID="slTimeSeparator" runat="server" />
          <asp:DropDownList ID="ddlNextMinute" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
