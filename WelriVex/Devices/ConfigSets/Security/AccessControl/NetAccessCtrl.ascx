<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_AccessControl_NetAccessCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxAuthReq" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_Dd8021x" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAuthMethod" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtUserName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCodeword" runat="server" ControlType="Password" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="netctrl_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="CACert_Foot_Note" runat="server" Visible="false" />
<gw:BoundBox_Foot_Note ID="netctrl_Foot_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
