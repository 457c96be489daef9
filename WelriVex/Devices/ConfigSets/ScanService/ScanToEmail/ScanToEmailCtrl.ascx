<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToEmailCtrl" %>
<%@ Register TagPrefix="uc" TagName="ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EmailEncryptionSigningCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToEmail/EmailEncryptionSigningCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImageSettingCtrl" Src="~/Devices/ConfigSets/ScanService/ImageSettingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MessageDefaultsCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToEmail/MessageDefaultsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SecurityDistributionCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToEmail/SecurityDistributionCtrl.ascx" %>
<uc:ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<uc:MessageDefaultsCtrl ID="MessageDefaultsCtrl1" runat="server" />
<uc:EmailEncryptionSigningCtrl ID="EmailEncryptionSigningCtrl" runat="server" />
<uc:ImageSettingCtrl ID="ImageSettingCtrl1" runat="server" />
<uc:SecurityDistributionCtrl ID="SecurityDistributionCtrl" runat="server" />
