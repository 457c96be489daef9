<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_StatisticsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_UsageStatisticsCtrl" Src="~/Devices/ConfigSets/Asset/UsageStatisticCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_BillingMeterCtrl" Src="~/Devices/ConfigSets/Asset/BillingMeterCtrl.ascx" %>
<uc:Devices_ConfigSets_Asset_UsageStatisticsCtrl ID="UsageStatisticCtrl1" runat="server" />
<uc:Devices_ConfigSets_Asset_BillingMeterCtrl ID="BillingMeterCtrl1" runat="server" />
