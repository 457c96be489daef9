<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_EnergySaverCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="EnergySaveSchedCtrl" Src="~/Devices/ConfigSets/Default/EnergySaveSchedCtrl.ascx" %>
<gw:BoundBox ID="boxEnergySaver" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_RdoEnergySaverModeEnabled" runat="server" ControlType="CustomControl" />
    <asp:RadioButtonList ID="_RdoEnergySaverMode" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdFastResume" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdSchedule" runat="server" ControlType="CustomControl" />
    <table id="_ScheduleTable" runat="server">
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl1" runat="server" /></td></tr>
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl2" runat="server" /></td></tr>
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl3" runat="server" /></td></tr>
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl4" runat="server" /></td></tr>
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl5" runat="server" /></td></tr>
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl6" runat="server" /></td></tr>
      <tr><td><uc:EnergySaveSchedCtrl ID="EnergySaverSchedCtrl7" runat="server" /></td></tr>
    </table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head2" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body2" runat="server">
    <cc:ConfigSetItemCtrl ID="mPowerSaver" runat="server" />
    <gw:StyledLabel ID="lblPowerSaverUnit" runat="server" />
    <cc:ConfigSetItemCtrl ID="mStandbyLowPower" runat="server" />
    <gw:StyledLabel ID="lblStandbyLowPowerUnit" runat="server" />
    <cc:ConfigSetItemCtrl ID="mLowPowerSleep" runat="server" />
    <gw:StyledLabel ID="lblLowPowerSleepUnit" runat="server" />
    <gw:StyledLabel ID="lblStandbyLowAndLowPowerSleepLimit" runat="server" />
    <gw:StyledLabel ID="lblStandbyLowLimit120" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdAutoOffTimeEnable" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtAutoOffTimeValue" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head3" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body3" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdResumeNetCtrlForPoll" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_LblPollInterval" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_TblPollInterval" runat="server">
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_NTxtPollMinute" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><asp:HiddenField ID="_hdnFieldForPollMinute" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_NTxtPollSecond" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><asp:HiddenField ID="_hdnFieldForPollSecond" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_DdResumeNetCtrlBroadcastSAP" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_LblSAPInterval" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_TblSAPInterval" runat="server">
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_NTxtSAPHour" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><asp:HiddenField ID="_hdnFieldForSAPHour" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_NTxtSAPMinute" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><asp:HiddenField ID="_hdnFieldForSAPMinute" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_NTxtSAPSecond" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><asp:HiddenField ID="_hdnFieldForSAPSecond" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <asp:Table runat="server">
      <asp:TableRow ID="RowSensorWakeArrivalEnabled" runat="server"><asp:TableCell><cc:ConfigSetItemCtrl ID="_SensorWakeArrivalEnabled" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="RowSensorWakeArrivalEnabledViewMessage" runat="server" Visible="false"><asp:TableCell></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="RowSensorSleepDepartureEnabled" runat="server"><asp:TableCell><cc:ConfigSetItemCtrl ID="_SensorSleepDepartureEnabled" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="RowSensorSleepDepartureEnabledViewMessage" runat="server" Visible="false"><asp:TableCell></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="RowSensorMaxDetectionEnabled" runat="server"><asp:TableCell><cc:ConfigSetItemCtrl ID="_SensorMaxDetectionEnabled" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="RowSensorMaxDetectionEnabledViewMessage" runat="server" Visible="false"><asp:TableCell></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
