<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_CapabilityCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxPrinterInfo" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdColorCapable" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDuplexCapable" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtBlackRatedPPM" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_TxtColorRatedPPM" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxFinishing" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head5" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body5" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdFinishingOptions" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_TblFinishingOptions" runat="server">
      <asp:TableRow><asp:TableCell><cc:CWWCheckBox ID="chkStaple" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkBind" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkFold" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkPunch" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:CWWCheckBox ID="chkTrim" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkDieCut" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkPerforate" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkSlit" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:CWWCheckBox ID="chkSeperationCut" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkImprint" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkWrap" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkBand" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:CWWCheckBox ID="chkEnvelope" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkStack" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkSheetRotate" runat="server" /></asp:TableCell><asp:TableCell><cc:CWWCheckBox ID="chkInsert" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:CWWCheckBox ID="chkOther" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
