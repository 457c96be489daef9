<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.UpgradeAndroidStart" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>UpgradeAndroidStart</title></head>
<body>
<form id="form1" runat="server">
<uc:uc_actions_generic ID="upgradeAndroidActions" runat="server" />
<uc:TableControl ID="taskList" runat="server" Mode="AndroidSoftwareUpgradeTasks" />
<gw:StyledButton ID="btnOK" runat="server" Action="Event" OnClick="btnOK_Click" />
</form>
</body>
</html>
