<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetwork_SLPCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxSLP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdSLPEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDirectoryAgent" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSLPPort" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtScope1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtScope2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtScope3" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdMulticastEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtMulticastRadius" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtMulticaskMTU" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
