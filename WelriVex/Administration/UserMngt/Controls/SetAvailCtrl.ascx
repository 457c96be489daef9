<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_Controls_SetAvailCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdUserEnabled" runat="server" ControlType="YesNoDropDownList" />
<table runat="server">
<tr id="ChallengeDirectPrintRow" runat="server"><td runat="server"><cc:ConfigSetItemCtrl ID="_DdChallengeNonEIP" runat="server" ControlType="YesNoDropDownList" /></td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
