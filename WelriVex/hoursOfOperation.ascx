<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.hoursOfOperation" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:RadioButton ID="no_restriction_radio" runat="server" GroupName="grpHours" />
<asp:RadioButton ID="operation_limit_radio" runat="server" GroupName="grpHours" />
<asp:DropDownList ID="ddStartHours" runat="server" />
<asp:DropDownList ID="ddStartMinutes" runat="server" />
<asp:DropDownList ID="ddEndHours" runat="server" />
<asp:DropDownList ID="ddEndMinutes" runat="server" />
<asp:Table runat="server" ID="Table1">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="operation_weekday_radio" runat="server" GroupName="grpHours" />
      <asp:Table runat="server" ID="tblWeeklyHours">
        <asp:TableRow runat="server">
          <asp:TableCell runat="server">
            <asp:CheckBox ID="chkMonday" runat="server" AutoPostBack="true" OnCheckedChanged="chkMonday_Changed" />
            <asp:DropDownList ID="ddStartHoursMonday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesMonday" runat="server" />
            <asp:CustomValidator ID="validStartMonday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursMonday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesMonday" runat="server" />
            <asp:CheckBox ID="chkTuesday" runat="server" AutoPostBack="true" OnCheckedChanged="chkTuesday_Changed" />
            <asp:DropDownList ID="ddStartHoursTuesday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesTuesday" runat="server" />
            <asp:CustomValidator ID="validStartTuesday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursTuesday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesTuesday" runat="server" />
            <asp:CheckBox ID="chkWednesday" runat="server" AutoPostBack="true" OnCheckedChanged="chkWednesday_Changed" />
            <asp:DropDownList ID="ddStartHoursWednesday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesWednesday" runat="server" />
            <asp:CustomValidator ID="validStartWednesday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursWednesday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesWednesday" runat="server" />
            <asp:CheckBox ID="chkThursday" runat="server" AutoPostBack="true" OnCheckedChanged="chkThursday_Changed" />
            <asp:DropDownList ID="ddStartHoursThursday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesThursday" runat="server" />
            <asp:CustomValidator ID="validStartThursday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursThursday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesThursday" runat="server" />
            <asp:CheckBox ID="chkFriday" runat="server" AutoPostBack="true" OnCheckedChanged="chkFriday_Changed" />
            <asp:DropDownList ID="ddStartHoursFriday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesFriday" runat="server" />
            <asp:CustomValidator ID="validStartFriday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursFriday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesFriday" runat="server" />
            <asp:CheckBox ID="chkSaturday" runat="server" AutoPostBack="true" OnCheckedChanged="chkSaturday_Changed" />
            <asp:DropDownList ID="ddStartHoursSaturday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesSaturday" runat="server" />
            <asp:CustomValidator ID="validStartSaturday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursSaturday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesSaturday" runat="server" />
            <asp:CheckBox ID="chkSunday" runat="server" AutoPostBack="true" OnCheckedChanged="chkSunday_Changed" />
            <asp:DropDownList ID="ddStartHoursSunday" runat="server" />
            <asp:DropDownList ID="ddStartMinutesSunday" runat="server" />
            <asp:CustomValidator ID="validStartSunday" runat="server" OnServerValidate="ValidStartTime" />
            <asp:DropDownList ID="ddEndHoursSunday" runat="server" />
            <asp:DropDownList ID="ddEndMinutesSunday" runat="server" />
          </asp:TableCell>
        </asp:TableRow>
      </asp:Table>
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
<gw:BoundBox runat="server">
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="noteHours" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
