<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeAddDelete" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>xupgradeAddDelete</title></head>
<body>
<form id="form1" runat="server">
<uc:uc_actions_generic ID="addDeleteActions" runat="server" />
<uc:TableControl ID="fileList" runat="server" Mode="UpgradeFiles" />
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
</form>
</body>
</html>
