<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_discovery_stats" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="trIdentity">
    <asp:TableCell runat="server">
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trName">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="labelName" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trType">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="labelType" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledButton ID="buttonResults" runat="server" Action="Event" Text="SDE_RESULTS" OnClick="btnViewResults_Click" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="startDate_label" runat="server" />
      <gw:StyledLabel ID="endDate_label" runat="server" />
      <gw:StyledLabel ID="duration_label" runat="server" />
      <gw:StyledLabel ID="status_label" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_DiscoveredPrinters">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="printersDiscoveredLiteral" runat="server" />
      <gw:StyledLabel ID="printersDiscovered_label" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_NewPrinters">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="newPrintersLiteral" runat="server" />
      <gw:StyledLabel ID="newPrinters_label" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trChangedIP">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="changedIP_label" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trHopCount">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="hopCount_label" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="trTotalPrinters">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="totalPrintersLabel" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="currentRowHeader">
    <asp:TableCell runat="server">
      <gw:StyledButton ID="btnViewProgress" runat="server" Action="Event" Text="SDE_VIEWPROGRESS" OnClick="btnViewProgress_Click" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="currentRow">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="lblCurrentStartDate" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
