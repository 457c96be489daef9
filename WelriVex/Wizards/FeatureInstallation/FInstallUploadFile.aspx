<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.FInstallUploadFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lblUploadStatus" runat="server" />
<gw:StyledLabel ID="lbl_Attachment" runat="server" />
<asp:FileUpload ID="fupAttachment" runat="server" />
<asp:CustomValidator ID="noAttachment" runat="server" />
<gw:StyledButton ID="btn_Finish" runat="server" Action="Event" />
<gw:StyledButton ID="btnUpload" runat="server" Action="Event" OnClick="btnUpload_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnFinish" runat="server" Action="Event" OnClick="btnFinish_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
