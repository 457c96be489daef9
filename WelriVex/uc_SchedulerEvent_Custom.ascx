<%@ Control Language="C#" AutoEventWireup="true" Inherits="WelriVex.Controls.uc_SchedulerEvent_Custom" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="bndBoxSecurityCompData">
  <gw:BoundBox_Head ID="headTitle" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radNever" runat="server" GroupName="grpSchedule" AutoPostBack="true" OnCheckedChanged="radScheduleType_CheckedChanged" />
          <asp:RadioButton ID="radEvery" runat="server" GroupName="grpSchedule" AutoPostBack="true" OnCheckedChanged="radScheduleType_CheckedChanged" />
        </asp:TableCell>
        <asp:TableCell runat="server" ID="IntervalSection">
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trNextScheduledDate">
        <asp:TableCell runat="server">
          <asp:DropDownList ID="selNextDateDay" runat="server" />
          <asp:DropDownList ID="selNextDateMonth" runat="server" />
          <asp:DropDownList ID="selNextDateYear" runat="server" />
          <asp:CustomValidator ID="valNextDate" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trNextScheduledTime">
        <asp:TableCell runat="server">
          <asp:DropDownList ID="selSchedNextTimeHour" runat="server" AutoPostBack="true" OnSelectedIndexChanged="scheduledTimeChanged" />
          <asp:DropDownList ID="selSchedNextTimeMinute" runat="server" AutoPostBack="true" OnSelectedIndexChanged="scheduledTimeChanged" />
          <asp:CustomValidator ID="valNextSchedTime" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trNextScheduleLbl">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="lblNextScheduledDateTime" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="footNote">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="noteLabel" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
