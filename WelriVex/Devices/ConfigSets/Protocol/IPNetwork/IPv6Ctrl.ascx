<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Protocol_IPNetwork_IPv6Ctrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxIPv6TCPIP" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdIPv6Enabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIPv6DHCPPolicy" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDefaultGateway" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAutomaticAddressing" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdManualAddressEnable" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtManualAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPrefixLength" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtLocalLinkAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_DHCPAssignedAddresses" runat="server" ControlType="CustomControl" />
<asp:DataList ID="_DHCPAssignedAddressDataList" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate></asp:DataList>
<cc:ConfigSetItemCtrl ID="_DHCPStatelessAddresses" runat="server" ControlType="CustomControl" />
<asp:DataList ID="_DHCPStatelessAddressDataList" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate></asp:DataList>
<cc:ConfigSetItemCtrl ID="_RouterAdvertisementPrefixes" runat="server" ControlType="CustomControl" />
<asp:DataList ID="_RouterAdvertisementPrefixDataList" runat="server"><ItemTemplate><%# Container.DataItem %></ItemTemplate></asp:DataList>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxIPV6DNS" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtIPv6HostName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIPv6DomainName" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdIPv6ResolutionPreference" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtIPv6PreferredDNSServer" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIPv6AlternateDNSServer1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIPv6AlternateDNSServer2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDNSConnectionTimeout" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxDHCPSearchDomains" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdAppendDeviceDomain" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAppendParentDomain" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_CtrlAdditionalSearchDomains" runat="server" ControlType="CustomControl" />
<table id="tableSearchAdditionalDomains" runat="server">
<tr><td><cc:ConfigSetItemCtrl ID="_TxtAdditionalSearchDomain1" runat="server" /></td></tr>
<tr><td><cc:ConfigSetItemCtrl ID="_TxtAdditionalSearchDomain2" runat="server" /></td></tr>
<tr><td><cc:ConfigSetItemCtrl ID="_TxtAdditionalSearchDomain3" runat="server" /></td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
