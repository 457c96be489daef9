<%@ Control Language="C#" AutoEventWireup="true" Inherits="WelriVex.Devices.ConfigSets.Security.SNMPAccess.SNMPEnablementCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<cc:ConfigSetItemCtrl ID="ddlSNMPv1v2Enabled" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="ddlSNMPv3Enabled" runat="server" ControlType="DropDownList" />
