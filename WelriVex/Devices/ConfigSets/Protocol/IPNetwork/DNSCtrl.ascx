<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetwork_DNSCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxDNS" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdDynamicRegistration" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtHostName" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdHostName" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtModifier" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDomainName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPreferredDNSServer" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAlternateDNSServer1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAlternateDNSServer2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDNSConnectionTimeout" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="boxDHCPDDNS" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdReleaseRegistration" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
