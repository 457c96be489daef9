<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.xupgradeStart" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="MasterPage" runat="server">
<Content>
<uc:uc_actions_generic ID="upgradeActions" runat="server" />
<uc:TableControl ID="taskList" runat="server" Mode="UpgradeTasks" />
<gw:StyledButton ID="btnOK" runat="server" Action="Event" OnClick="btnOK_Click" />
</Content>
</uc:MasterPage>
</html>
