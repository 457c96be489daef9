<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Other_QRCodes_QRCodesControlMain" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="_QRCodesActions" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <asp:RadioButtonList ID="_RDOQRCodesActions" runat="server" />
    <asp:Panel ID="_GeneratePanel" runat="server">
      <cc:ConfigSetItemCtrl ID="_OutputFileType" runat="server" ControlType="DropDownList" />
      <cc:ConfigSetItemCtrl ID="_OutputFileNameIdentifier" runat="server" ControlType="DropDownList" />
      <cc:ConfigSetItemCtrl ID="_OutputPath" runat="server" />
      <cc:TestConnectionCtrl ID="_TestOutputPath" runat="server" />
    </asp:Panel>
  </gw:BoundBox_Body>
</gw:BoundBox>
