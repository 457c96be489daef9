<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.managePrinter" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="BoundBox2" runat="server" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<gw:StyledButton ID="confirm_button" runat="server" Action="Event" Onclick="confirm_button_click" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" Onclick="cancel_button_click" />
<asp:CustomValidator ID="confirmValidator" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
