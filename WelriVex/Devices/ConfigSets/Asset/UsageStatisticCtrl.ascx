<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_UsageStatisticsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_TxtTargetVolume" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_TxtUtilizationPercent" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtTwoSidedPercent" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCyanCoveragePercent" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtMagnetaCoveragePercent" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtYellowCoveragePercent" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtBlackCoveragePercent" runat="server" />
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server" Visible="false">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
