<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EipWebletUploadCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Panel ID="_ConfirmEditPanel" runat="server" Visible="false">
<asp:Label ID="_UpdateErrorLabel" runat="server" />
<asp:CustomValidator ID="_UploadCustomValidator" runat="server" />
<gw:BoundBox ID="_ConfirmBox" runat="server" Visible="false">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <gw:StyledLabel ID="_ConfirmLabel" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_EIPWebletUploadBox" runat="server" Visible="false">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <asp:FileUpload ID="importFile" runat="server" />
    <gw:StyledButton ID="_TestBtn" runat="server" Action="Event" />
    <asp:Label ID="_FileSelect" runat="server" />
    <asp:CustomValidator ID="_FileValidator" runat="server" />
    <cc:ConfigSetItemCtrl ID="_AppName" runat="server" />
    <asp:HiddenField ID="hidAppName" runat="server" />
    <cc:ConfigSetItemCtrl ID="_AppVersion" runat="server" />
    <asp:HiddenField ID="hidAppVersion" runat="server" />
    <cc:ConfigSetItemCtrl ID="_Desc" runat="server" />
    <asp:HiddenField ID="hidAppDesc" runat="server" />
    <cc:ConfigSetItemCtrl ID="_Link" runat="server" />
    <asp:HiddenField ID="hidAppLink" runat="server" />
    <cc:ConfigSetItemCtrl ID="_FileName" runat="server" />
    <asp:HiddenField ID="hidAppFile" runat="server" />
    <cc:ConfigSetItemCtrl ID="_FilePath" runat="server" />
    <asp:HiddenField ID="hidAppPath" runat="server" />
    <gw:StyledLabel ID="StyledLabelNoteWebletUpload" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:StyledButton ID="_BtnConfirm" runat="server" Action="Event" />
<gw:StyledButton ID="_BtnCancel" runat="server" Action="Event" CausesValidation="false" />
</asp:Panel>
<asp:Panel ID="_ActionPanel" runat="server">
<asp:CustomValidator ID="ValidateSave" runat="server" />
<asp:Image ID="actionValidatorImage" runat="server" />
<asp:Table ID="ActionTable" runat="server">
  <asp:TableRow><asp:TableCell>
<gw:StyledButton ID="ActionButton" runat="server" Action="Event">
  <gw:StyledButton_Menu ID="StyledButton_Menu1" runat="server">
    <gw:StyledButton_MenuItem ID="_BtnUploadWebletApp" runat="server" />
    <gw:StyledButton_Seperator ID="StyledButton_Seperator2" runat="server" />
    <gw:StyledButton_MenuItem ID="_BtnDelete" runat="server" />
  </gw:StyledButton_Menu>
</gw:StyledButton>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Label ID="_LblError" runat="server" />
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<asp:HiddenField ID="_HidSelectedWebletUploads" runat="server" />
<asp:Label ID="_ErrorLabel" runat="server" />
<gw:StyledButton ID="_BtnRefreshList" runat="server" Action="Event" />
<asp:GridView ID="_EIPWebletUploadGridview" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateField>
      <HeaderTemplate><asp:CheckBox ID="_ChkHdrLevelEipWebletUploadID" runat="server" /></HeaderTemplate>
      <ItemTemplate><asp:CheckBox ID="_ChkEipWebletUploadID" runat="server" /></ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="Name" />
    <asp:BoundField DataField="Enabled" />
    <asp:BoundField DataField="Version" />
    <asp:BoundField DataField="FileName" />
  </Columns>
</asp:GridView>
</asp:Panel>
