<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.preferencesComputers" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_prefs_scrollbars" Src="~/uc_prefs_scrollbars.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:RadioButton ID="rad_paging_bottom" runat="server" />
<asp:RadioButton ID="rad_paging_top_and_bottom" runat="server" />
<uc:uc_prefs_scrollbars ID="uc_prefs_scrollbars1" runat="server" />
<uc:twoListBoxJS ID="dataFieldsControl" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
