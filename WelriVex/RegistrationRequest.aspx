<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.RegistrationRequest" %>
<%@ Register TagPrefix="uc" TagName="uc_UIDataRepeater" Src="~/uc_UIDataRepeater.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.VELVELIN" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:uc_UIDataRepeater ID="uc_UIDataRepeater1" runat="server" />
<gw:StyledButton ID="btnConfirm" runat="server" Action="Event" OnClick="btnConfirm_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
