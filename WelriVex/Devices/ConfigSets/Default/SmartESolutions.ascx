<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.SmartESolutions" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxSmartEsolution" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="boxs" runat="server">
    <gw:BoundBox ID="_DefaultRepo" runat="server">
      <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
        <cc:ConfigSetItemCtrl ID="_DdEnrolled" runat="server" ControlType="YesNoDropDownList" />
        <cc:ConfigSetItemCtrl ID="_DdRemoteSoftwareDownload" runat="server" ControlType="YesNoDropDownList" />
        <cc:ConfigSetItemCtrl ID="_DdRemoteNVMWrite" runat="server" ControlType="YesNoDropDownList" />
        <cc:ConfigSetItemCtrl ID="_DdRemoteFeatureActivation" runat="server" ControlType="YesNoDropDownList" />
        <cc:ConfigSetItemCtrl ID="_DdAutoSendDiagnosticInfo" runat="server" ControlType="YesNoDropDownList" />
      </gw:BoundBox_Body>
    </gw:BoundBox>
    <gw:BoundBox ID="BoundBox1" runat="server">
      <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
      <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
        <cc:ConfigSetItemCtrl ID="_DailyTransmitionTime" runat="server" ControlType="CustomControl" />
        <asp:Table ID="_tblDailyTransmitionTime" runat="server">
          <asp:TableRow>
            <asp:TableCell><cc:ConfigSetItemCtrl ID="_TxtTransmitionHour" runat="server" ControlType="NumericTextBox" /></asp:TableCell>
            <asp:TableCell><cc:ConfigSetItemCtrl ID="_TxtTransmitionMinute" runat="server" ControlType="NumericTextBox" /></asp:TableCell>
            <asp:TableCell><cc:ConfigSetItemCtrl ID="_DdAmPm" runat="server" ControlType="DropDownList" /></asp:TableCell>
          </asp:TableRow>
        </asp:Table>
      </gw:BoundBox_Body>
    </gw:BoundBox>
  </gw:BoundBox_Body>
</gw:BoundBox>
