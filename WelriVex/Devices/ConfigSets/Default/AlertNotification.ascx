<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Default_AlertNotification" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxAlertNotification" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdToner" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDrumCatridges" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdSecondBiasTransferRoll" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTransferBeltCleaner" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="Boundbox_foot1" runat="server">
    <gw:BoundBox_Foot_Note ID="FootNote1" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="boxDisplayLowTonerWarnings" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdDisplayLowTonerWarnings" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxScanDiskMemoryWarning" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head3" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body3" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdDisplayScanDiskWarnings" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomWarning" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxEMailNotification" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head2" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body2" runat="server">
    <cc:ConfigSetItemCtrl ID="_ReplyEMailAddress" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxStatusLEDAndSound" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head5" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body5" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdDisplayStatusLED" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdEnableSounds" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTouch" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdJobCompletion" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdLogin" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdFaultAlert" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPower" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdEnergySaver" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxSUEmailNotification" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head6" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body6" runat="server">
    <cc:ConfigSetItemCtrl ID="_SUEmailAddress1" runat="server" />
    <cc:ConfigSetItemCtrl ID="_SUEmailAddress2" runat="server" />
    <cc:ConfigSetItemCtrl ID="_SUEmailAddress3" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
