<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.InitialAndroidUpgrade" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table ID="table_FileUpload" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowExistingFile" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lbl_CurrentFile" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowNewFile" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="lbl_NewFile" runat="server" />
<asp:FileUpload ID="upgradeFile" runat="server" />
<asp:CustomValidator ID="noNewFile" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="noteBoundBox" runat="server">
<gw:BoundBox_Foot_Note ID="bottomNote" runat="server" />
<gw:BoundBox_Foot_Note ID="noteMain" runat="server" />
<gw:BoundBox_Foot_Note ID="IISMax" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btn_Delete" runat="server" Action="Event" />
<asp:Table ID="table_ConfirmOverWrite" runat="server" />
<gw:StyledButton ID="btn_CancelOverwrite" runat="server" Action="Event" OnClick="btn_CancelOverwrite_Click" />
<asp:Table ID="table_ConfirmDelete" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnDelete" runat="server" Action="Event" OnClick="btnDelete_Click" />
<gw:StyledButton ID="btnDelConfirm" runat="server" Action="Event" OnClick="btnDelConfirm_Click" />
</Content>
</uc:MasterPageAdmin>
</html>
