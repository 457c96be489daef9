<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Default_TimeCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxTime" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_CtrlDateTimeFormat" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_DateTimeFormatTable" runat="server">
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_rdoMMDDYYYY" runat="server" GroupName="DateTimeFormat" /><gw:StyledLabel ID="_LblMMDDYYYY" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_rdoDDMMYYYY" runat="server" GroupName="DateTimeFormat" /><gw:StyledLabel ID="_LblDDMMYYYY" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_rdoYYYYMMDD" runat="server" GroupName="DateTimeFormat" /><gw:StyledLabel ID="_LblYYYYMMDD" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_CtrlTimeFormat" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_ReadFromDevice" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_ReadFromDeviceTable" runat="server">
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblTimeSource" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblDeviceTime" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_lblGmtDeviceTime" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblDeviceOffset" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblDeviceAutoDST" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="_ReadFromDeviceSep" runat="server"><asp:TableCell /></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_ReadFromServer" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_ReadFromServerTable" runat="server">
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblServerTime" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblServerTimeZone" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblServerDSTOn" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_SynchTimeAndZone" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_TimeZoneTable" runat="server">
      <asp:TableRow ID="_rowInternalClock" runat="server"><asp:TableCell><asp:RadioButton ID="_rdoInternalClock" runat="server" GroupName="TimeSource" /><gw:StyledLabel ID="_lblInternalClock" runat="server" />
        <asp:Table ID="_TimeSourceTable" runat="server">
          <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_CstTimeZone" runat="server" ControlType="CustomControl" /><cc:TimeZoneDropDownList ID="_DdTimeZone" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdDSTOn" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdLegacyMode" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell>
            <asp:Table ID="_tblGmt" runat="server">
              <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_LocalTime" runat="server" ControlType="CustomControl" /><gw:StyledLabel ID="_LblLocalTime" runat="server" /></asp:TableCell></asp:TableRow>
              <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_GmtTime" runat="server" ControlType="CustomControl" /><gw:StyledLabel ID="_LblGmtTime" runat="server" /></asp:TableCell></asp:TableRow>
              <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_GmtOffset" runat="server" ControlType="CustomControl" /><gw:StyledLabel ID="_LblGmtOffset" runat="server" /></asp:TableCell></asp:TableRow>
            </asp:Table>
          </asp:TableCell></asp:TableRow>
        </asp:Table>
      </asp:TableCell></asp:TableRow>
      <asp:TableRow ID="_rowNtpServerNetwork" runat="server"><asp:TableCell><asp:RadioButton ID="_rdoNetworkTimeProtocol" runat="server" GroupName="TimeSource" /><gw:StyledLabel ID="_LblNTPServerNetwork" runat="server" />
        <asp:Table ID="_tblNTPSourceTable" runat="server">
          <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_TxtPrimaryServer" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_TxtSecondaryServer" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_TxtNTPPort" runat="server" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_lblNtpNote" runat="server" /></asp:TableCell></asp:TableRow>
        </asp:Table>
      </asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note3" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note4" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note5" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
