<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.xupgradeAddFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table runat="server"><asp:TableRow ID="manuHeaderRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="manuNameRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="drp_Manufacturer" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drp_Manufacturer_SelectedIndexChanged" />
<asp:Table runat="server"><asp:TableRow ID="upgradeSiteRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledButton ID="siteURL" runat="server" Action="Event" />
<asp:Table runat="server"><asp:TableRow ID="exactModelRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rbtn_ExactModel" runat="server" AutoPostBack="true" OnCheckedChanged="rbtn_ExactModel_CheckedChanged" />
<asp:DropDownList ID="drp_ExactModel" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="modelContainsRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rbtn_ModelContains" runat="server" AutoPostBack="true" OnCheckedChanged="rbtn_ModelContains_CheckedChanged" />
<asp:TextBox ID="txt_ModelContains" runat="server" />
<asp:CustomValidator ID="noContainsModel" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="nicRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="rbtn_nicModel" runat="server" AutoPostBack="true" OnCheckedChanged="rbtn_nicModel_CheckedChanged" />
<asp:TextBox ID="txt_nicModel" runat="server" />
<gw:StyledLabel ID="lbl_UpgradeFiles" runat="server" />
<gw:StyledLabel ID="lbl_CurrentFile" runat="server" />
<gw:StyledLabel ID="lbl_DummyCurrentFile" runat="server" />
<gw:StyledLabel ID="lbl_NewFile" runat="server" />
<asp:FileUpload ID="newFile" runat="server" />
<asp:CustomValidator ID="noNewFile" runat="server" />
<gw:StyledLabel ID="lbl_Attachment" runat="server" />
<gw:StyledLabel ID="lbl_CurrentAttachment" runat="server" />
<gw:StyledLabel ID="lbl_NewAttachment" runat="server" />
<asp:FileUpload ID="newAttachment" runat="server" />
<asp:CustomValidator ID="noAttachment" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="noteBoundBox" runat="server">
<gw:BoundBox_Foot_Note ID="noteMain" runat="server" />
<gw:BoundBox_Foot_Note ID="IISMax" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
