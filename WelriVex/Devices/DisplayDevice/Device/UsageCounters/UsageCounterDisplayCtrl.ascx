<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_UsageCounters_UsageCounterDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="UsageCounterCtrl" Src="~/Devices/DisplayDevice/Device/UsageCounters/UsageCounterCtrl.ascx" %>
<uc:UsageCounterCtrl ID="UsageCounterCtrl1" runat="server" />
