<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkTrafficSwitches" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox runat="server" ID="boxNetworkTrafficSwitches">
  <gw:BoundBox_Body runat="server">
    <asp:CheckBox ID="checkAll" runat="server" />
    <asp:CheckBox ID="checkStatus" runat="server" />
    <asp:CheckBox ID="checkConfig" runat="server" />
    <asp:CheckBox ID="checkHistory" runat="server" />
    <asp:CheckBox ID="checkDiscovery" runat="server" />
    <asp:Table runat="server">
      <asp:TableRow runat="server" ID="rowXAM">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="checkAM" runat="server" />
          <asp:CheckBox ID="checkAlerts" runat="server" />
          <asp:CheckBox ID="checkCompliance" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="rowJobTrackingAlerts">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="checkAgentAlerts" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="rowLocSync">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="checkLSync" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trPrinterExtendedData">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="checkPrinterExtendedData" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trExtendedSecurityData">
        <asp:TableCell runat="server">
          <asp:CheckBox ID="checkExtendedSecurityData" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server">
    <gw:BoundBox_Foot_Note ID="Boundbox_foot_noteADR" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
