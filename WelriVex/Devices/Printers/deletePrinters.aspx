<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deletePrinters" %>
<%@ Register TagPrefix="uc" TagName="uc_UIDataRepeater" Src="~/uc_UIDataRepeater.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.VELVELIN" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="AsyncProgress" Src="~/AsyncProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:AsyncProgress ID="asyncProg" runat="server" />
<gw:BoundBox ID="boxWarning" runat="server" />
<uc:uc_UIDataRepeater ID="uc_UIDataRepeater1" runat="server" />
<gw:ButtonContainer ID="bcButtons" runat="server" />
<gw:StyledButton ID="confirm_button" runat="server" Action="Event" Onclick="confirm_button_click" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" Onclick="cancel_button_click" />
<asp:CustomValidator ID="confirmValidator" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
