<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.taskStatusControl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server" ID="myTable">
</asp:Table>
<asp:Table runat="server" ID="statusTable">
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <gw:StyledLabel ID="lbl_OriginalStartTimeValue" runat="server" />
      <gw:StyledLabel ID="lbl_StartTimeValue" runat="server" />
      <gw:StyledLabel ID="lbl_EndTimeValue" runat="server" />
      <gw:StyledLabel ID="lbl_StatusValue" runat="server" />
      <gw:StyledLabel ID="lbl_Progress" runat="server" />
      <gw:ProgressIndicator ID="progressBar" runat="server" />
      <gw:StyledLabel ID="lbl_Passed" runat="server" />
      <gw:StyledLabel ID="lbl_PassedValue" runat="server" />
      <gw:StyledLabel ID="lbl_Warnings" runat="server" />
      <gw:StyledLabel ID="lbl_WarningsValue" runat="server" />
      <gw:StyledLabel ID="lbl_Failed" runat="server" />
      <gw:StyledLabel ID="lbl_FailedValue" runat="server" />
      <gw:Spacer ID="prg_Spacer1" runat="server" />
      <gw:StyledLabel ID="lbl_CurrentTotal" runat="server" />
      <gw:StyledLabel ID="lbl_CurrentTotalValue" runat="server" />
      <gw:Spacer ID="prg_Spacer2" runat="server" />
      <gw:StyledLabel ID="lbl_Refresh" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
