<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_ConfigSetError" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrameCS" Src="~/mp_masterpage_title_mainframecs.ascx" %>
<%@ Register TagPrefix="uc" TagName="displayDeviceTitle" Src="~/displayDeviceTitle.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrameCS ID="MasterPage" runat="server">
<Content>
<uc:displayDeviceTitle ID="DisplayDeviceTitle1" runat="server" />
<asp:Label ID="_ConfigSetTitle" runat="server" />
<gw:StyledLabel ID="_LblError" runat="server" />
<gw:StyledButton ID="_BtnBack" runat="server" Action="Event" />
</Content>
</cww:MasterPageTitleMainFrameCS>
</html>
