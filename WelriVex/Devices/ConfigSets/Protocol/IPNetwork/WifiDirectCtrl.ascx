<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_IPNetwork_WifiDirectCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="Wifi" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table runat="server">
<asp:TableRow ID="RowEnabled" runat="server"><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdWifiDirectEnabled" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="RowMessage" runat="server" Visible="false"><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdWifiEnabledMessage" runat="server" ControlType="DropDownList" /></asp:TableCell></asp:TableRow>
<asp:TableRow runat="server"><asp:TableCell><cc:ConfigSetItemCtrl ID="_TxtSubnetAddressPrefix" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="DisplayPswdRowEnabled" runat="server"><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdDisplayWiFiDirectPassword" runat="server" ControlType="YesNoDropDownList" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="DisplayPswdRowMessage" runat="server" Visible="false"><asp:TableCell><cc:ConfigSetItemCtrl ID="_DdWifiDisplayPswdMessage" runat="server" ControlType="DropDownList" /></asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
