<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFaxCtrl" %>
<%@ Register TagPrefix="uc" TagName="ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FaxServerCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFax/FaxServerCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FaxServerDefaults" Src="~/Devices/ConfigSets/ScanService/ScanToFax/FaxServerDefaults.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImageSettingCtrl" Src="~/Devices/ConfigSets/ScanService/ImageSettingCtrl.ascx" %>
<uc:ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<uc:FaxServerCtrl ID="FaxServerCtrl1" runat="server" />
<uc:FaxServerDefaults ID="FaxServerDefaults" runat="server" />
<uc:ImageSettingCtrl ID="_ImageSettingCtrl" runat="server" />
