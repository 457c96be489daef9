<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ApplyConfiguration" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="ApplyConfigurationCtrl" Src="~/Devices/ConfigSets/Task/ApplyConfigurationCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:ApplyConfigurationCtrl ID="ApplyConfigurationCtrl1" runat="server" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
