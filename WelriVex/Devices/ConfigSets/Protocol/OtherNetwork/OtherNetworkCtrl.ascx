<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_OtherNetwork_OtherNetworkCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="AppleTalkCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/AppleTalkCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="GoogleCloudPrint" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/GoogleCloudPrint.ascx" %>
<%@ Register TagPrefix="uc" TagName="CloudBrowsingCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/CloudBrowsingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MopriaAirprintCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/MopriaAirprintCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AirprintIBeaconCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/AirprintIBeaconCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MSNetworkingCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/MSNetworkingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="WINSCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/WINSCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="NetwareCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/NetwareCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SMBFilingCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/SMBFilingCtrl.ascx" %>
<uc:AppleTalkCtrl ID="AppleTalkCtrl1" runat="server" />
<uc:GoogleCloudPrint ID="GoogleCloudPrint" runat="server" />
<uc:CloudBrowsingCtrl ID="CloudBrowsingCtrl" runat="server" />
<uc:MopriaAirprintCtrl ID="MopriaAirprintCtrl1" runat="server" />
<uc:AirprintIBeaconCtrl ID="AirprintIBeaconCtrl1" runat="server" />
<uc:MSNetworkingCtrl ID="MSNetworkingCtrl1" runat="server" />
<uc:WINSCtrl ID="WINSCtrl1" runat="server" />
<uc:NetwareCtrl ID="NetwareCtrl1" runat="server" />
<gw:BoundBox ID="boxNFC" runat="server">
<gw:BoundBox_Body ID="boxBodyNFC" runat="server">
<cc:ConfigSetItemCtrl ID="NFCEnabled" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:SMBFilingCtrl ID="SMBCtrl" runat="server" />
