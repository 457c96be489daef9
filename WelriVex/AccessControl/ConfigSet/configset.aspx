<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_ConfigSet" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrameCS" Src="~/mp_masterpage_title_mainframecs.ascx" %>
<%@ Register TagPrefix="uc" TagName="ConfigSetBaseCtrl" Src="~/Devices/ConfigSets/ConfigSetBaseCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrameCS ID="MasterPage" runat="server">
<Content>
<uc:ConfigSetBaseCtrl ID="ConfigSetTabCtrl1" runat="server" />
</Content>
</cww:MasterPageTitleMainFrameCS>
</html>
