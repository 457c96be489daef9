<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Migrated_networkTraffic" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="networkTrafficSwitches" Src="~/networkTrafficSwitches.ascx" %>
<%@ Register TagPrefix="uc" TagName="JobAccountingOptionalProperties" Src="~/uc_JobAccountingOptionalProperties.ascx" %>
<%@ Register TagPrefix="uc" TagName="hoursOfOperation" Src="~/hoursOfOperation.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_commSettings" Src="~/uc_commSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="uc" TagName="Networkuc_config_statistics" Src="~/Networkuc_config_statistics.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_PowerUsageSchedulerEvent" Src="~/uc_PowerUsageSchedulerEvent.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_PlugInDataRetrieval" Src="~/uc_PlugInDataRetrieval.ascx" %>
<%@ Register TagPrefix="uc" TagName="discoveryManufacturer" Src="~/discoveryManufacturer.ascx" %>
<%@ Register TagPrefix="uc" TagName="networkDnsResolution" Src="~/networkDnsResolution.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:networkTrafficSwitches ID="networkTrafficSwitches" runat="server" />
<uc:JobAccountingOptionalProperties ID="mJobAccountingProperties" runat="server" />
<uc:hoursOfOperation ID="hoursOfOperation" runat="server" />
<uc:uc_commSettings ID="uc_commSettings" runat="server" />
<uc:uc_config_status ID="uc_config_status1" runat="server" />
<uc:uc_SchedulerEvent ID="PrinterExtendedDataSchedule" runat="server" Visible="false" />
<gw:Spacer ID="PrinterExtendedDataScheduleSpacer" runat="server" Visible="false" />
<uc:Networkuc_config_statistics ID="uc_econfig_statistics1" runat="server" />
<uc:uc_PowerUsageSchedulerEvent ID="PrinterPowerUsage" runat="server" />
<uc:uc_PlugInDataRetrieval ID="PlugInDataRetrieval" runat="server" />
<uc:discoveryManufacturer ID="discoveryManufacturer" runat="server" />
<uc:networkDnsResolution ID="networkDnsResolution" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
