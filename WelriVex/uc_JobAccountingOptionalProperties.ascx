<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.JobAccountingOptionalProperties" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="boxNetworkTrafficSwitches">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table1">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="mDocumentName" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="TableRow1">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="mDocumentOwner" runat="server" />
          <asp:CheckBox ID="mClientMachineName" runat="server" />
          <asp:CheckBox ID="mPrintServerName" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="BoundBox_Foot1">
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
    <gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
