<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_config_assetMgrExport" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="tr_radUseParent">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="radUseParent" runat="server" GroupName="grpParent" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_radUseSystemDefault">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="radUseSystemDefault" runat="server" GroupName="grpParent" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="radNever" runat="server" GroupName="grpParent" />
      <asp:RadioButton ID="radEvery" runat="server" GroupName="grpParent" />
      <asp:TextBox ID="txtInterval" runat="server" />
      <asp:DropDownList ID="intervalDropDown" runat="server" />
      <asp:TextBox ID="txtNextExport" runat="server" />
      <asp:CustomValidator ID="valInterval" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:RadioButton ID="radEventUseParent" runat="server" GroupName="grpEvent" />
      <asp:RadioButton ID="radEventUseSystemDefault" runat="server" GroupName="grpEvent" />
      <asp:RadioButton ID="radEventNever" runat="server" GroupName="grpEvent" />
      <asp:RadioButton ID="radEventEnabled" runat="server" GroupName="grpEvent" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server">
    <asp:TableCell runat="server">
      <asp:CheckBox ID="chkJobData" runat="server" />
      <asp:CheckBox ID="chkPowerUsage" runat="server" />
      <asp:CheckBox ID="chkStatusAndAlertHistory" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="tr_DeleteNonNetworkPrinters">
    <asp:TableCell runat="server">
      <asp:CheckBox ID="chkDeleteNonNetworkPrinters" runat="server" />
      <gw:StyledButton ID="btnExportNow" runat="server" Action="Event" Text="SDE_EXPORTNOW" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
