<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EipEnableDisableWebletCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="ValidateSave" runat="server" />
<asp:Image ID="actionValidatorImage" runat="server" />
<asp:Table ID="ActionTable" runat="server">
  <asp:TableRow><asp:TableCell>
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
  <gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
    <gw:StyledButton_MenuItem ID="_BtnEnable" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnDisable" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnRefreshList" runat="server" />
    <gw:StyledButton_Seperator ID="StyledButton_Seperator2" runat="server" Visible="false" />
    <gw:StyledButton_MenuItem ID="_BtnDelete" runat="server" />
  </gw:StyledButton_Menu>
</gw:StyledButton>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Label ID="_LblError" runat="server" />
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<asp:HiddenField ID="_HidSelectedWebletEnableDisable" runat="server" />
<asp:Label ID="_ErrorLabel" runat="server" />
<asp:GridView ID="_EIPEnableDisableWebletGridview" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateField>
      <HeaderTemplate><asp:CheckBox ID="_ChkHdrLevelEipEnableDisableWebletID" runat="server" /></HeaderTemplate>
      <ItemTemplate><asp:CheckBox ID="_ChkEipEnableDisableWebletID" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="ApplicationName" />
    <asp:BoundField DataField="IsDisabled" />
  </Columns>
</asp:GridView>
