<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_UsageStatistics_UsageStatsDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_StatisticsCtrl" Src="~/Devices/ConfigSets/Asset/StatisticsCtrl.ascx" %>
<uc:Devices_ConfigSets_Asset_StatisticsCtrl ID="StatisticsCtrl1" runat="server" />
