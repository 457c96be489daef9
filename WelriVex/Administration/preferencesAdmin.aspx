<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.preferencesAdmin" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="preferencesAutoRefresh" Src="~/preferencesAutoRefresh.ascx" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:preferencesAutoRefresh ID="prefsAutoRefresh" runat="server" />
<uc:twoListBoxJS ID="tlDataFields" runat="server" />
<gw:StyledLabel ID="lbl_Superscript1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
