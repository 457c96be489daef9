<%@ Page Language="C#" AutoEventWireup="true" Inherits="WelriVex.Administration.FeatureBasedLicensing" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Image ID="imgLicensed" runat="server" />
<asp:Image ID="imgLicenseError" runat="server" />
<gw:StyledLabel ID="lblStatus" runat="server" />
<asp:DropDownList ID="ddlprovider" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlprovider_SelectedIndexChanged" />
<asp:Table runat="server">
  <asp:TableRow runat="server" ID="row3">
    <asp:TableCell runat="server">
      <gw:StyledButton ID="btnGetCertMgtLicenseGUID" runat="server" Action="Event" Text="SDE_GETCERTMGTLICENSEGUID" OnClick="btnGetCertMgtLicenseGUID_Click" />
      <gw:StyledLabel ID="lblLicenseIdentifier" runat="server" />
    </asp:TableCell>
  </asp:TableRow>
  <asp:TableRow runat="server" ID="row4">
    <asp:TableCell runat="server">
      <asp:TextBox ID="txtLicenseKey" runat="server" />
      <gw:StyledButton ID="btnApplyLicense" runat="server" Action="Event" Text="SDE_APPLYLICENSE" OnClick="btnApplyLicense_Click" />
    </asp:TableCell>
  </asp:TableRow>
</asp:Table>
</Content>
</cww:MasterPageAdmin>
</html>
