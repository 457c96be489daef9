<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_DisplayDeviceTabCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_Status_StatusDisplayCtrl" Src="~/Devices/DisplayDevice/Device/Status/StatusDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_Consumables_ConsumableDisplayCtrl" Src="~/Devices/DisplayDevice/Device/Consumables/ConsumableDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_Information_InfoDisplayCtrl" Src="~/Devices/DisplayDevice/Device/Information/InfoDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_UsageStatistics_UsageStatsDisplayCtrl" Src="~/Devices/DisplayDevice/Device/UsageStatistics/UsageStatsDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_UsageCounters_UsageCounterDisplayCtrl" Src="~/Devices/DisplayDevice/Device/UsageCounters/UsageCounterDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_PowerUsage_PowerUsageDisplayCtrl" Src="~/Devices/DisplayDevice/Device/PowerUsage/PowerUsageDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_eSolutions_eSolutionsCtrl" Src="~/Devices/DisplayDevice/Device/eSolutions/eSolutionsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Device_Asset_AssetDisplayCtrl" Src="~/Devices/DisplayDevice/Device/Asset/AssetDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_Default_DefaultDisplayCtrl" Src="~/DefaultDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_Protocol_ProtocolDisplayCtrl" Src="~/ProtocolDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_Scan_ScanDisplayCtrl" Src="~/Devices/DisplayDevice/Properties/Scan/ScanDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_Security_SecurityDisplayCtrl" Src="~/Devices/DisplayDevice/Properties/Security/SecurityDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_Security_ExtendedSecurityDisplayCtrl" Src="~/Devices/DisplayDevice/Properties/Security/ExtendedSecurityDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_JobAccounting_JobAccountingDisplayCtrl" Src="~/Devices/DisplayDevice/Properties/JobAccounting/JobAccountingDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Properties_Other_OtherDisplayCtrl" Src="~/Devices/DisplayDevice/Properties/Other/OtherDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_Group_GroupDisplayCtrl" Src="~/GroupDisplayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_History_AlertHistoryCtrl" Src="~/Devices/DisplayDevice/History/AlertHistoryCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_History_StatusHistoryCtrl" Src="~/Devices/DisplayDevice/History/StatusHistoryCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_History_UsageCountHistoryCtrl" Src="~/Devices/DisplayDevice/History/UsageCountHistoryCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_DisplayDevice_History_ChangeHistoryCtrl" Src="~/Devices/DisplayDevice/History/ChangeHistoryCtrl.ascx" %>
<asp:ScriptManager ID="scrmgr" runat="server" />
<gw:TabNav ID="DTabs" runat="server">
<gw:TabNav_HeadContent ID="TabNav_HeadContent2" runat="server">
<gw:StyledButton ID="_BtnRefresh" runat="server" Action="Event" Text="SDE_REFRESH" />
</gw:TabNav_HeadContent>
<gw:TabNav_Tab ID="TabNavDevice" runat="server">
<gw:TabNav_SubTab ID="SubTabStatus" runat="server">
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<uc:Devices_DisplayDevice_Device_Status_StatusDisplayCtrl ID="StatusDisplayCtrl1" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabConsumables" runat="server">
<asp:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader1" runat="server">
<uc:Devices_DisplayDevice_Device_Consumables_ConsumableDisplayCtrl ID="ConsumableDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabInformation" runat="server">
<asp:UpdatePanel ID="UpdatePanel10" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader2" runat="server">
<uc:Devices_DisplayDevice_Device_Information_InfoDisplayCtrl ID="InfoDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabUsageStats" runat="server">
<asp:UpdatePanel ID="UpdatePanel11" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader3" runat="server">
<uc:Devices_DisplayDevice_Device_UsageStatistics_UsageStatsDisplayCtrl ID="UsageStatsDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabUsageCounters" runat="server">
<asp:UpdatePanel ID="UpdatePanel12" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader4" runat="server">
<uc:Devices_DisplayDevice_Device_UsageCounters_UsageCounterDisplayCtrl ID="UsageCounterDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabPowerUsage" runat="server">
<asp:UpdatePanel ID="UpdatePanel21" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoaderPU" runat="server">
<uc:Devices_DisplayDevice_Device_PowerUsage_PowerUsageDisplayCtrl ID="PowerUsageDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabSmarteSolutions" runat="server">
<asp:UpdatePanel ID="UpdatePanel19" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader9" runat="server">
<uc:Devices_DisplayDevice_Device_eSolutions_eSolutionsCtrl ID="eSolutionsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="DeviceTab" runat="server">
<gw:TabNav_SubTab ID="SubTabAsset" runat="server">
<asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader5" runat="server">
<uc:Devices_DisplayDevice_Device_Asset_AssetDisplayCtrl ID="AssetDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabDefaults" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader6" runat="server">
<uc:Devices_DisplayDevice_Properties_Default_DefaultDisplayCtrl ID="DefaultDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabProtocols" runat="server">
<asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader7" runat="server">
<uc:Devices_DisplayDevice_Properties_Protocol_ProtocolDisplayCtrl ID="ProtocolDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabScan" runat="server">
<asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader8" runat="server">
<uc:Devices_DisplayDevice_Properties_Scan_ScanDisplayCtrl ID="ScanDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabSecurity" runat="server">
<asp:UpdatePanel ID="UpdatePanel6" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader19" runat="server">
<uc:Devices_DisplayDevice_Properties_Security_SecurityDisplayCtrl ID="SecurityDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabExtendedSecurity" runat="server">
<asp:UpdatePanel ID="UpdatePanel20" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader12" runat="server">
<uc:Devices_DisplayDevice_Properties_Security_ExtendedSecurityDisplayCtrl ID="ExtendedSecurityDisplayCtrl2" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabJobAccounting" runat="server">
<asp:UpdatePanel ID="UpdatePanel7" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader10" runat="server">
<uc:Devices_DisplayDevice_Properties_JobAccounting_JobAccountingDisplayCtrl ID="JobAccountingDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabOther" runat="server">
<asp:UpdatePanel ID="UpdatePanel8" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader11" runat="server">
<uc:Devices_DisplayDevice_Properties_Other_OtherDisplayCtrl ID="OtherDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="TabNavGroup" runat="server">
<gw:TabNav_SubTab ID="SubTabGroup" runat="server">
<asp:UpdatePanel ID="UpdatePanel17" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader13" runat="server">
<uc:Devices_DisplayDevice_Group_GroupDisplayCtrl ID="GroupDisplayCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="TabNavHistory" runat="server">
<gw:TabNav_SubTab ID="SubTabAlertHist" runat="server">
<asp:UpdatePanel ID="UpdatePanel13" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader14" runat="server">
<uc:Devices_DisplayDevice_History_AlertHistoryCtrl ID="AlertHistoryCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabStatusHist" runat="server">
<asp:UpdatePanel ID="UpdatePanel14" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader15" runat="server">
<uc:Devices_DisplayDevice_History_StatusHistoryCtrl ID="StatusHistoryCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabUsageCountHist" runat="server">
<asp:UpdatePanel ID="UpdatePanel15" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader16" runat="server">
<uc:Devices_DisplayDevice_History_UsageCountHistoryCtrl ID="UsageCountHistoryCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabChangeHist" runat="server">
<asp:UpdatePanel ID="UpdatePanel16" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader17" runat="server">
<uc:Devices_DisplayDevice_History_ChangeHistoryCtrl ID="ChangeHistoryCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
</gw:TabNav>
