<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Default_InternationalizationCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxInternationalization" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <input type="hidden" id="dataStatusOrder" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdDataSubmissionEncoding" runat="server" ControlType="DropDownList" />
    <asp:Table ID="encodingPriority" runat="server">
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="_CustomEncodingPriority" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow>
        <asp:TableCell><asp:ListBox ID="EncodingPriorityList" runat="server" /></asp:TableCell>
        <asp:TableCell ID="UpDownButtonCell" runat="server">
          <gw:StyledButton ID="UpButton" runat="server" Action="Event" />
          <gw:StyledButton ID="DownButton" runat="server" Action="Event" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
