<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EipRemoveWebletCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:CustomValidator ID="ValidateSave" runat="server" />
<asp:Image ID="actionValidatorImage" runat="server" />
<asp:Table ID="ActionTable" runat="server">
  <asp:TableRow><asp:TableCell>
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
  <gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
    <gw:StyledButton_MenuItem ID="_BtnTagforRemoval" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnUnTagforRemoval" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnRefreshList" runat="server" />
    <gw:StyledButton_Seperator ID="StyledButton_Seperator2" runat="server" Visible="false" />
    <gw:StyledButton_MenuItem ID="_BtnDelete" runat="server" />
  </gw:StyledButton_Menu>
</gw:StyledButton>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Label ID="_LblError" runat="server" />
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<asp:HiddenField ID="_HidSelectedWebletRemove" runat="server" />
<asp:Label ID="_ErrorLabel" runat="server" />
<asp:GridView ID="_EIPRemoveWebletGridview" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateField>
      <HeaderTemplate><asp:CheckBox ID="_ChkHdrLevelEipRemoveWebletID" runat="server" /></HeaderTemplate>
      <ItemTemplate><asp:CheckBox ID="_ChkEipRemoveWebletID" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="ApplicationName" />
    <asp:BoundField DataField="TaggedForRemoval" />
  </Columns>
</asp:GridView>
