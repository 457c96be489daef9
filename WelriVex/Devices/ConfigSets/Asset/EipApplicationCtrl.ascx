<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EipApplicationCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Panel ID="_ConfirmEditPanel" runat="server" Visible="false">
<gw:BoundBox ID="_ConfirmBox" runat="server" Visible="false">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <gw:StyledLabel ID="_ConfirmLabel" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_NewEditEIPAppBox" runat="server" Visible="false">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdCannedApps" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtName" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdEnabled" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtDescription" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtVendorName" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtApplicationURL" runat="server" />
    <cc:TestConnectionCtrl ID="_TestAppUrlCtrl" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtDescriptionUrl" runat="server" />
    <cc:TestConnectionCtrl ID="_TestDescrUrlCtrl" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtSmallIconUrl" runat="server" />
    <asp:Image ID="_ImgSmallIcon" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtLargeIconUrl" runat="server" />
    <asp:Image ID="_ImgLargeIcon" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:StyledButton ID="_BtnConfirm" runat="server" Action="Event" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="_ActionPanel" runat="server">
<asp:Table ID="ActionTable" runat="server">
  <asp:TableRow><asp:TableCell>
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
  <gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
    <gw:StyledButton_MenuItem ID="_BtnNewApp" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnEdit" runat="server" />
    <gw:StyledButton_Seperator ID="StyledButton_Seperator1" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnEnable" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnDisable" runat="server" />
    <gw:StyledButton_Seperator ID="StyledButton_Seperator2" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnDelete" runat="server" />
  </gw:StyledButton_Menu>
</gw:StyledButton>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Label ID="_LblError" runat="server" />
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<asp:CustomValidator ID="ValidateSave" runat="server" />
<asp:Image ID="actionValidatorImage" runat="server" />
<asp:HiddenField ID="_HidSelectedApps" runat="server" />
<asp:Label ID="_ErrorLabel" runat="server" />
<gw:StyledButton ID="_BtnRefreshList" runat="server" Action="Event" />
<asp:GridView ID="_EipAppGridview" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateField>
      <HeaderTemplate><asp:CheckBox ID="_ChkHdrLevelEipAppID" runat="server" /></HeaderTemplate>
      <ItemTemplate><asp:CheckBox ID="_ChkEipAppID" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="Name" />
    <asp:BoundField DataField="Enabled" />
    <asp:BoundField DataField="Description" />
    <asp:BoundField DataField="VendorName" />
    <asp:BoundField DataField="SmallIconUrl" />
    <asp:BoundField DataField="LargeIconUrl" />
    <asp:BoundField DataField="ApplicationUrl" />
    <asp:BoundField DataField="DescriptionUrl" />
  </Columns>
</asp:GridView>
</asp:Panel>
