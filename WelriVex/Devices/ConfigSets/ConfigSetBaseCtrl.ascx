<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ConfigSetBaseCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="displayDeviceTitle" Src="~/displayDeviceTitle.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Identity_IdentityCtrl" Src="~/Devices/ConfigSets/Identity/IdentityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_PrinterInfoCtrl" Src="~/Devices/ConfigSets/Asset/PrinterInfoCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_StatisticsCtrl" Src="~/Devices/ConfigSets/Asset/StatisticsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_PrintControlsCtrl" Src="~/Devices/ConfigSets/Asset/PrintControlsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_EIPCtrl" Src="~/Devices/ConfigSets/Asset/EIPCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Asset_CustomPropsCtrl" Src="~/Devices/ConfigSets/Asset/CustomPropsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_FrontPanelCtrl" Src="~/Devices/ConfigSets/Default/FrontPanelCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_TimeCtrl" Src="~/Devices/ConfigSets/Default/TimeCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_FeatureCtrl" Src="~/Devices/ConfigSets/Default/FeatureCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_CapabilityCtrl" Src="~/Devices/ConfigSets/Default/CapabilityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_MultinationalCtrl" Src="~/Devices/ConfigSets/Default/MultinationalCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_EnergySaverCtrl" Src="~/Devices/ConfigSets/Default/EnergySaverCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_FeatureInstallationKeyCtrl" Src="~/Devices/ConfigSets/Default/FeatureInstallationKeyCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_PaperManagementCtrl" Src="~/Devices/ConfigSets/Default/PaperManagementCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Default_AlertNotification" Src="~/Devices/ConfigSets/Default/AlertNotification.ascx" %>
<%@ Register TagPrefix="uc" TagName="SmartESolutions" Src="~/Devices/ConfigSets/Default/SmartESolutions.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_SupportedModelsCtrl" Src="~/Devices/ConfigSets/Protocol/SupportedModelsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_ProtocolInfoAlert" Src="~/Devices/ConfigSets/Protocol/ProtocolInfoAlert.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_IPNetworkCtrl" Src="~/Devices/ConfigSets/Protocol/IPNetwork/IPNetworkCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_OtherNetwork_OtherNetworkCtrl" Src="~/Devices/ConfigSets/Protocol/OtherNetwork/OtherNetworkCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_Print_PrintCtrl" Src="~/Devices/ConfigSets/Protocol/Print/PrintCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_ExternalServer_ExternalServerCtrl" Src="~/Devices/ConfigSets/Protocol/ExternalServer/ExternalServerCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Protocol_Trap_TrapCtrl" Src="~/Devices/ConfigSets/Protocol/Trap/TrapCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanDefaults_ScanDefaultsCtrl" Src="~/Devices/ConfigSets/ScanService/ScanDefaults/ScanDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanToFileCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFile/ScanToFileCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanToFaxCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFax/ScanToFaxCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanToEmailCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToEmail/ScanToEmailCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_InternetFax_InternetFaxCtrl" Src="~/Devices/ConfigSets/ScanService/InternetFax/InternetFaxCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanToMailbox_ScanToMailboxCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToMailbox/ScanToMailboxCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanToHome_ScanToHomeCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToHome/ScanToHomeCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanToUSB_ScanToUSBCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToUSB/ScanToUSBCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EmbeddedFaxCtrl" Src="~/Devices/ConfigSets/ScanService/EmbeddedFax/EmbeddedFaxCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_AdminAccessCtrl" Src="~/Devices/ConfigSets/Security/AdminAccess/AdminAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_SNMPAccessCtrl" Src="~/Devices/ConfigSets/Security/SNMPAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_DisableServiceCtrl" Src="~/Devices/ConfigSets/Security/DisableService/DisableServiceCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_AuthenticationCtrl" Src="~/Devices/ConfigSets/Security/Authentication/AuthenticationCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_AccessControl_AccessCtrl" Src="~/Devices/ConfigSets/Security/AccessControl/AccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_DiskOverwrite_DiskOverwriteCtrl" Src="~/Devices/ConfigSets/Security/DiskOverwrite/DiskOverwriteCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_DigitalCert_DigitalCertCtrl" Src="~/Devices/ConfigSets/Security/DigitalCert/DigitalCertCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_SystemTimeaout_SystemTimeoutCtrl" Src="~/Devices/ConfigSets/Security/SystemTimeaout/SystemTimeoutCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_McAfeeEmbeddedDevice_McAfeeEmbeddedDeviceEditl" Src="~/Devices/ConfigSets/Security/McAfeeEmbeddedDevice/McAfeeEmbeddedDeviceEditl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Security_USBPortSecurity_USBPortSecurityCtrl" Src="~/Devices/ConfigSets/Security/USBPortSecurity/USBPortSecurityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_JobAccounting_JobAccountingOpts_JobAccountingOptsCtrl" Src="~/Devices/ConfigSets/JobAccounting/JobAccountingOpts/JobAccountingOptsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_JobAccounting_JobValidationOpts_JobValidationOptsCtrl" Src="~/Devices/ConfigSets/JobAccounting/JobValidationOpts/JobValidationOptsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Other_HPDefaults_HPDefaultsCtrl" Src="~/Devices/ConfigSets/Other/HPDefaults/HPDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Other_QRCodes_QRCodesControlMain" Src="~/Devices/ConfigSets/Other/QRCodes/QRCodesControlMain.ascx" %>
<asp:ScriptManager ID="scrmgr" runat="server" />
<uc:displayDeviceTitle ID="DisplayDeviceTitle1" runat="server" />
<asp:Label ID="_ConfigSetTitle" runat="server" />
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<asp:Label ID="_ConfigSetError" runat="server" />
<gw:TabNav ID="DTabs" runat="server">
<gw:TabNav_Tab ID="IdentityTab" runat="server">
<gw:TabNav_SubTab ID="SubTabSetIdentity" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<uc:Devices_ConfigSets_Identity_IdentityCtrl ID="IdentityCtrl1" runat="server" />
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="AssetTab" runat="server">
<gw:TabNav_SubTab ID="SubTabPrinterInfo" runat="server">
<asp:UpdatePanel ID="UpdatePanel4" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="ld2" runat="server">
<uc:Devices_ConfigSets_Asset_PrinterInfoCtrl ID="PrinterInfoCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabUsageStatistics" runat="server">
<asp:UpdatePanel ID="UpdatePanel2" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader1" runat="server">
<uc:Devices_ConfigSets_Asset_StatisticsCtrl ID="StatisticsCtrl" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabPrintCtrls" runat="server">
<asp:UpdatePanel ID="UpdatePanel33" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader31" runat="server">
<uc:Devices_ConfigSets_Asset_PrintControlsCtrl ID="PrintControlsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabEIP" runat="server">
<asp:UpdatePanel ID="UpdatePanel29" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader27" runat="server">
<uc:Devices_ConfigSets_Asset_EIPCtrl ID="EIPCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabCustomProps" runat="server">
<asp:UpdatePanel ID="UpdatePanel3" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader2" runat="server">
<uc:Devices_ConfigSets_Asset_CustomPropsCtrl ID="CustomPropsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="DefaultsTab" runat="server">
<gw:TabNav_SubTab ID="SubTabFrontPanel" runat="server">
<asp:UpdatePanel ID="UpdatePanel5" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader3" runat="server">
<uc:Devices_ConfigSets_Default_FrontPanelCtrl ID="FrontPanelCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabTime" runat="server">
<asp:UpdatePanel ID="UpdatePanel6" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader4" runat="server">
<uc:Devices_ConfigSets_Default_TimeCtrl ID="TimeCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabFeatures" runat="server">
<asp:UpdatePanel ID="UpdatePanel7" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader5" runat="server">
<uc:Devices_ConfigSets_Default_FeatureCtrl ID="FeatureCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SubTabCapabilities" runat="server">
<asp:UpdatePanel ID="UpdatePanel8" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader6" runat="server">
<uc:Devices_ConfigSets_Default_CapabilityCtrl ID="CapabilityCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNavMultinational" runat="server">
<asp:UpdatePanel ID="UpdatePanel9" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader7" runat="server">
<uc:Devices_ConfigSets_Default_MultinationalCtrl ID="MultinationalCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNavEnergySaver" runat="server">
<asp:UpdatePanel ID="UpdatePanel35" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader33" runat="server">
<uc:Devices_ConfigSets_Default_EnergySaverCtrl ID="EnergySaverCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNavFeatureInstallation" runat="server">
<asp:UpdatePanel ID="UpdatePanel42" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader40" runat="server">
<uc:Devices_ConfigSets_Default_FeatureInstallationKeyCtrl ID="FeatureInstallationKeyCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNavPaperManagement" runat="server">
<asp:UpdatePanel ID="UpdatePanel43" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader41" runat="server">
<uc:Devices_ConfigSets_Default_PaperManagementCtrl ID="PaperManagementCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNavAlertNotification" runat="server">
<asp:UpdatePanel ID="UpdatePanel44" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader42" runat="server">
<uc:Devices_ConfigSets_Default_AlertNotification ID="AlertNotification1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNav_SubTab3" runat="server">
<asp:UpdatePanel ID="UpdatePanel46" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader44" runat="server">
<uc:SmartESolutions ID="SmartESolutionsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="ProtocolsTab" runat="server">
<gw:TabNav_SubTab ID="TabNavSupportedModels" runat="server">
<asp:UpdatePanel ID="UpdatePanel10" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader8" runat="server">
<uc:Devices_ConfigSets_Protocol_SupportedModelsCtrl ID="SupportedModelsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNavIPNetwork" runat="server">
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
</gw:TabNav>
<uc:Devices_ConfigSets_Protocol_ProtocolInfoAlert ID="ProtocolInfoAlertCtrl1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel11" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader9" runat="server">
<uc:Devices_ConfigSets_Protocol_IPNetworkCtrl ID="IPNetworkCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
<gw:TabNav_SubTab ID="TabNavOtherNetwork" runat="server">
</gw:TabNav_SubTab>
<uc:Devices_ConfigSets_Protocol_ProtocolInfoAlert ID="ProtocolInfoAlertCtrl2" runat="server" />
<asp:UpdatePanel ID="UpdatePanel12" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader10" runat="server">
<uc:Devices_ConfigSets_Protocol_OtherNetwork_OtherNetworkCtrl ID="OtherNetworkCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
<gw:TabNav_SubTab ID="TabNavPrint" runat="server">
</gw:TabNav_SubTab>
<uc:Devices_ConfigSets_Protocol_ProtocolInfoAlert ID="ProtocolInfoAlertCtrl3" runat="server" />
<asp:UpdatePanel ID="UpdatePanel13" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader11" runat="server">
<uc:Devices_ConfigSets_Protocol_Print_PrintCtrl ID="PrintCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
<gw:TabNav_SubTab ID="TabNavEmailExternalServers" runat="server">
</gw:TabNav_SubTab>
<uc:Devices_ConfigSets_Protocol_ProtocolInfoAlert ID="ProtocolInfoAlertCtrl4" runat="server" />
<asp:UpdatePanel ID="UpdatePanel14" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader12" runat="server">
<uc:Devices_ConfigSets_Protocol_ExternalServer_ExternalServerCtrl ID="ExternalServerCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
<gw:TabNav_SubTab ID="TabNavTraps" runat="server">
<asp:UpdatePanel ID="UpdatePanel32" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader30" runat="server">
<uc:Devices_ConfigSets_Protocol_Trap_TrapCtrl ID="TrapCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_Tab ID="ScanServicesTab" runat="server">
<gw:TabNav_SubTab ID="ScanDefaultsTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel39" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader37" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanDefaults_ScanDefaultsCtrl ID="ScanDefaultsCtrl" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanToFileTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel15" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader13" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanToFileCtrl ID="ScanToFileCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanToFaxTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel16" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader14" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanToFaxCtrl ID="ScanToFaxCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanToEmailTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel17" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader15" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanToEmailCtrl ID="ScanToEmailCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="InternetFaxTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel18" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader16" runat="server">
<uc:Devices_ConfigSets_ScanService_InternetFax_InternetFaxCtrl ID="InternetFaxCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanToMailboxTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel30" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader28" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanToMailbox_ScanToMailboxCtrl ID="ScanToMailboxCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanToHomeTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel31" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader29" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanToHome_ScanToHomeCtrl ID="ScanToHomeCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanToUSBTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel38" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader36" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanToUSB_ScanToUSBCtrl ID="ScanToUSBCtrl2" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="ScanTemplateTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel19" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader17" runat="server">
<uc:Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateCtrl ID="ScanTemplateCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="EmbeddedFaxTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel401" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader381" runat="server">
<uc:EmbeddedFaxCtrl ID="EmbeddedFaxCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="SecurityTab" runat="server">
<gw:TabNav_SubTab ID="AdminAccessTabNav" runat="server">
<asp:UpdatePanel ID="UpdatePanel20" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader18" runat="server">
<uc:Devices_ConfigSets_Security_AdminAccessCtrl ID="AdminAccessCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SnmpTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel21" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader38" runat="server">
<uc:Devices_ConfigSets_Security_SNMPAccessCtrl ID="SNMPAccessCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="DisableServiceTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel22" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader20" runat="server">
<uc:Devices_ConfigSets_Security_DisableServiceCtrl ID="DisableServiceCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="AuthenticationTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel23" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader21" runat="server">
<uc:Devices_ConfigSets_Security_AuthenticationCtrl ID="AuthenticationCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="AccessControlTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel24" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader22" runat="server">
<uc:Devices_ConfigSets_Security_AccessControl_AccessCtrl ID="AccessCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="DiskOverwriteTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel25" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader23" runat="server">
<uc:Devices_ConfigSets_Security_DiskOverwrite_DiskOverwriteCtrl ID="DiskOverwriteCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="DigitalCertTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel34" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader32" runat="server">
<uc:Devices_ConfigSets_Security_DigitalCert_DigitalCertCtrl ID="DigitalCertCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="SystemTimeoutTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel37" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader35" runat="server">
<uc:Devices_ConfigSets_Security_SystemTimeaout_SystemTimeoutCtrl ID="systemTimeOutCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNav_SubTab1" runat="server">
<asp:UpdatePanel ID="UpdatePanel41" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader39" runat="server">
<uc:Devices_ConfigSets_Security_McAfeeEmbeddedDevice_McAfeeEmbeddedDeviceEditl ID="McAfeeEmbeddedID" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="TabNav_SubTab2" runat="server">
<asp:UpdatePanel ID="UpdatePanel45" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader43" runat="server">
<uc:Devices_ConfigSets_Security_USBPortSecurity_USBPortSecurityCtrl ID="USBPortSecurityID" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="JobAccoutingTab" runat="server">
<gw:TabNav_SubTab ID="JobAccountinOptsTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel26" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader24" runat="server">
<uc:Devices_ConfigSets_JobAccounting_JobAccountingOpts_JobAccountingOptsCtrl ID="JobAccountingOptsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="JobValidationOptsTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel27" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader25" runat="server">
<uc:Devices_ConfigSets_JobAccounting_JobValidationOpts_JobValidationOptsCtrl ID="JobValidationOptsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<gw:TabNav_Tab ID="OtherTab" runat="server">
<gw:TabNav_SubTab ID="HPDefaultsSubTab" runat="server">
<asp:UpdatePanel ID="UpdatePanel28" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoader26" runat="server">
<uc:Devices_ConfigSets_Other_HPDefaults_HPDefaultsCtrl ID="HPDefaultsCtrl1" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
<gw:TabNav_SubTab ID="QRCodesSubTab" runat="server">
<asp:UpdatePanel ID="QRCodesUpdatePanel" runat="server"><ContentTemplate>
<gw:TabNav_DynamicLoader ID="TabNav_DynamicLoaderQRCodes" runat="server">
<uc:Devices_ConfigSets_Other_QRCodes_QRCodesControlMain ID="QRCodesCtrl" runat="server" />
</gw:TabNav_DynamicLoader>
</ContentTemplate></asp:UpdatePanel>
</gw:TabNav_SubTab>
</gw:TabNav_Tab>
<asp:CheckBox ID="_ChkReboot" runat="server" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="_SaveNewConfig" runat="server" Action="Event" OnClick="SaveApply_Click" />
<gw:StyledButton ID="_BtnSave" runat="server" Action="Event" OnClick="SaveApply_Click" />
<gw:StyledButton ID="_BtnApply" runat="server" Action="Event" OnClick="SaveApply_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
