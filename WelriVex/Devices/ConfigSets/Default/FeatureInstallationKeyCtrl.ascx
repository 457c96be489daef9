<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_FeatureInstallationKeyCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMultinational" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <cc:ConfigSetItemCtrl ID="_allowprintfileupdate" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_tblallowprintfileupdateValues" runat="server">
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_rdoEnabled" runat="server" GroupName="allowprintfileupdate" /><gw:StyledLabel ID="_lblEnabled" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_rdoDisabled" runat="server" GroupName="allowprintfileupdate" /><gw:StyledLabel ID="_lblDisabled" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:Table ID="_tblallowprintfileupdateView" runat="server">
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_lblValue" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
