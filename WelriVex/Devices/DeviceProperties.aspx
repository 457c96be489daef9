<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DeviceProperties" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrameCS" Src="~/mp_masterpage_title_mainframecs.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrameCS ID="MasterPage" runat="server">
<Content>
<gw:TabNav ID="TabNavCtrl" runat="server" />
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="Save" OnClick="btnSave_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="Cancel" OnClick="btnCancel_Click" />
<gw:StyledButton ID="btnCopy" runat="server" Action="Event" Text="Copy" OnClick="btnCopy_Click" />
</Content>
</cww:MasterPageTitleMainFrameCS>
</html>
