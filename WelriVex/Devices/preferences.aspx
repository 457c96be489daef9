<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.preferences" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_prefs_scrollbars" Src="~/uc_prefs_scrollbars.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>preferences</title></head>
<body>
<form id="form1" runat="server">
<asp:RadioButton ID="rad_paging_bottom" runat="server" />
<asp:RadioButton ID="rad_paging_top_and_bottom" runat="server" />
<uc:uc_prefs_scrollbars ID="uc_prefs_scrollbars1" runat="server" />
<uc:twoListBoxJS ID="dataFieldsControl" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" OnClick="btnSave_Click" />
<gw:StyledLabel ID="lbl_Superscript1" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</form>
</body>
</html>
