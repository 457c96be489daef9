<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.modifyTraps" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:RadioButton ID="radRegister" runat="server" />
<asp:RadioButton ID="radClear" runat="server" />
<asp:RadioButton ID="radClearAll" runat="server" />
<gw:StyledButton ID="confirm_button" runat="server" Action="Event" Onclick="confirm_button_click" />
<gw:StyledButton ID="cancel_button" runat="server" Action="Event" Onclick="cancel_button_click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
