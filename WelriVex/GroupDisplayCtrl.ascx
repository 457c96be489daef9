<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Group_GroupDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="GroupMembershipCtrl" Src="~/Devices/DisplayDevice/Group/GroupMembershipCtrl.ascx" %>
<uc:GroupMembershipCtrl ID="GroupMembershipCtrl1" runat="server" />
