<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_SaveConfigSet" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrameCS" Src="~/mp_masterpage_title_mainframecs.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="SaveConfigSetCtrl" Src="~/Devices/ConfigSets/SaveConfigSetCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrameCS ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="_Header" runat="server" />
<uc:SaveConfigSetCtrl ID="SaveConfigSetCtrl1" runat="server" />
</Content>
</cww:MasterPageTitleMainFrameCS>
</html>
