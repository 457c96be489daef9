<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Protocol_OtherNetwork_NetwareCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxNetware" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="tblNetware" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdNetwareEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFilingTransport" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFrameType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtPollingInterval" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtPrintServer" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_DdConnectionMode" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxSAP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdSapEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtSapFrequency" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxBinderyServer" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtBinderyFileServer1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBinderyFileServer2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBinderyFileServer3" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBinderyFileServer4" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtNDSServerNameOrIPAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNDSTree" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNDSContext" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
