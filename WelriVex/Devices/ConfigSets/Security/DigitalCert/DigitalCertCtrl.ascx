<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_DigitalCert_DigitalCertCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="DigitalCertBox" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_ChkCreateEnabled" runat="server" ControlType="CustomControl" />
<table id="_DigitCertTable" runat="server">
<tr><td>
<cc:ConfigSetItemCtrl ID="_TxtCountryCode" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtState" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtLocality" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtOrgName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtOrgUnit" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCommonName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtEmailAddress" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDateIssued" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDateExpired" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDaysValid" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCertAuthority" runat="server" />
</td></tr>
</table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdMinEncryptionKeyLength" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
