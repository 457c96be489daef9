<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_PowerUsageSchedulerEvent" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="boxMain">
  <gw:BoundBox_Head ID="headTitle" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server" ID="trUseParent">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radSchedUseParent" runat="server" GroupName="grpSched" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trUseSystemDefault">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radSchedUseSystemDefault" runat="server" GroupName="grpSched" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="enablePowerUsageRow">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="chkEnablePowerUsage" runat="server" AutoPostBack="true" OnCheckedChanged="chkEnablePowerUsage_CheckedChanged" />
          <gw:StyledLabel ID="lblInterval" runat="server" />
          <div id="IntervalSection" runat="server">
          <asp:DropDownList ID="selIntervalValue" runat="server" AutoPostBack="true" OnSelectedIndexChanged="selIntervalValue_SelectedIndexChanged" />
          <asp:TextBox ID="txtIntervalValue" runat="server" />
          <asp:CustomValidator ID="valIntervalValue" runat="server" OnServerValidate="ValidIntervalValue" />
          <asp:DropDownList ID="selIntervalUnits" runat="server" />
          <gw:StyledLabel ID="lblIntervalUnits" runat="server" />
          </div>
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trNextScheduledDate">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="lblScheduledDate" runat="server" />
          <asp:DropDownList ID="selNextDateDay" runat="server" />
          <asp:DropDownList ID="selNextDateMonth" runat="server" />
          <asp:DropDownList ID="selNextDateYear" runat="server" />
          <asp:CustomValidator ID="valNextDate" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trNextScheduledTime">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="lblScheduledTime" runat="server" />
          <asp:DropDownList ID="selSchedNextTimeHour" runat="server" AutoPostBack="true" OnSelectedIndexChanged="scheduledTimeChanged" />
          <asp:DropDownList ID="selSchedNextTimeMinute" runat="server" AutoPostBack="true" OnSelectedIndexChanged="scheduledTimeChanged" />
          <asp:CustomValidator ID="valNextSchedTime" runat="server" OnServerValidate="ValidNextTime" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trNextScheduleLbl">
        <asp:TableCell runat="server">
          <gw:StyledLabel ID="lblNextScheduledDateTime" runat="server" />
          <asp:PlaceHolder ID="additionalContentPlaceholder" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="footNote">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="noteLabel" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
