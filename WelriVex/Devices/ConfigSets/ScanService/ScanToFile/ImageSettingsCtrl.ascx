<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFile_ImageSettingsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxImage" runat="server">
</gw:BoundBox>
<asp:Panel ID="Panel1" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdLightenDarken" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSharpness" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSaturation" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="ImagePanel" runat="server">
<gw:BoundBox ID="_DefaultRepo" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdBgImageSupress" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdContrast" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="ImagePanel1" runat="server">
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdQuality" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_DdConfirmationSheet" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSaveJobRepository" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:Panel>
