<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_ConfigSetTaskEdit" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrameCS" Src="~/mp_masterpage_title_mainframecs.ascx" %>
<%@ Register TagPrefix="uc" TagName="ConfigSetTaskTabCtrl" Src="~/Devices/ConfigSets/Task/ConfigSetTaskTabCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrameCS ID="MasterPageTitleMainFrame1" runat="server">
<Content>
<uc:ConfigSetTaskTabCtrl ID="ConfigSetTaskTabCtrl1" runat="server" />
</Content>
</cww:MasterPageTitleMainFrameCS>
</html>
