<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addNonNetPrn" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<%@ Register TagPrefix="uc" TagName="CapabilityCtrl" Src="~/Devices/ConfigSets/Default/CapabilityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_UsageStatistics" Src="~/uc_UsageStatistics.ascx" %>
<%@ Register TagPrefix="uc" TagName="CustomPropsCtrl" Src="~/Devices/ConfigSets/Asset/CustomPropsCtrl.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server">
  <asp:TableRow><asp:TableCell><asp:TextBox ID="description_text" runat="server" /><asp:CustomValidator ID="descValidator" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="system_name_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="customer_asset_number_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow ID="obrefenAssetNumberRow" runat="server" Visible="false"><asp:TableCell><asp:TextBox ID="obrefen_asset_number_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="location_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="system_contact_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="manufacturer_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="firmware_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="serial_number_text" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:CheckBox ID="color_capable_checkbox" runat="server" /><asp:CustomValidator ID="colorCapableValidator" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:CheckBox ID="duplex_capable_checkbox" runat="server" /><asp:CustomValidator ID="duplexCapableValidator" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="ratedPPM_text" runat="server" /><asp:CustomValidator ID="ratedPPMValidator" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:TextBox ID="colorRatedPPM_text" runat="server" /><asp:CustomValidator ID="colorRatedPPMValidator" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<uc:CapabilityCtrl ID="CapabilityCtrl1" runat="server" />
<uc:uc_UsageStatistics ID="uc_UsageStatistics1" runat="server" />
<uc:CustomPropsCtrl ID="CustomPropsCtrl1" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="save_button_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancel_button_Click" />
</Content>
</uc:MasterPageDevices>
</html>
