<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.InitialAndroidDeleteFile" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_Message" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Text="OK" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Text="Cancel" Action="Event" OnClick="btnCancel_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
