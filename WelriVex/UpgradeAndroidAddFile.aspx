<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.UpgradeAndroidAddFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<gw:StyledButton ID="siteURL" runat="server" Action="Event" />
<asp:DropDownList ID="ddl_upgradeType" runat="server" />
<gw:StyledLabel ID="lbl_UpgradeFiles" runat="server" />
<gw:StyledLabel ID="lbl_CurrentFile" runat="server" />
<gw:StyledLabel ID="lbl_DummyCurrentFile" runat="server" />
<gw:StyledLabel ID="lbl_NewFile" runat="server" />
<asp:FileUpload ID="upgradeFile" runat="server" />
<asp:CustomValidator ID="noNewFile" runat="server" />
<gw:StyledLabel ID="lbl_Attachment" runat="server" />
<gw:StyledLabel ID="lbl_CurrentAttachment" runat="server" />
<gw:StyledLabel ID="lbl_NewAttachment" runat="server" />
<asp:FileUpload ID="attachment" runat="server" />
<asp:TextBox ID="txt_Description" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="noteBoundBox" runat="server">
<gw:BoundBox_Foot_Note ID="noteMain" runat="server" />
<gw:BoundBox_Foot_Note ID="IISMax" runat="server" />
<gw:BoundBox_Foot_Note ID="FileType" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btn_Save" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
<gw:StyledButton ID="btn_Cancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
