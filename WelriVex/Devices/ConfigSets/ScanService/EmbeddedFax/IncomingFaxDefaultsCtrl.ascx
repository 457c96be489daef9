<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_EmbeddedFax_IncomingFaxDefaultsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="txtAutoAnswerDelay" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdPaperSettings" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPaperSize" runat="server" ControlType="DropDownList" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdSmall" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdLong" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdLarge" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="ddPaperColor" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="ddPaperType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="ddFitToPaper" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="ddSecureReceive" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="txtCodeword" runat="server" />
<cc:ConfigSetItemCtrl ID="ddPermissionPolicy" runat="server" ControlType="DropDownList" />
<gw:StyledLabel ID="StyledLabel2" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdStaple" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdHolePunch" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_Dd2Sided" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
