<%@ Control Language="C#" AutoEventWireup="true" Inherits="Devices_DisplayDevice_Device_PowerUsage_PowerUsageDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="PowerUsageCtrl" Src="~/Devices/DisplayDevice/Device/PowerUsage/PowerUsageCtrl.ascx" %>
<uc:PowerUsageCtrl ID="PowerUsageCtrl1" runat="server" />
