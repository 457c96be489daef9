<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFileCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CompressionCapabilityCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFile/CompressionCapabilityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FileShareCtrl" Src="~/Devices/ConfigSets/ScanService/FileShareCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="RepositoryCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFile/RepositoryCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ScanToFileDefaults" Src="~/Devices/ConfigSets/ScanService/ScanToFile/ScanToFileDefaults.ascx" %>
<%@ Register TagPrefix="uc" TagName="ValidationServersCtrl" Src="~/Devices/ConfigSets/ScanService/ScanToFile/ValidationServersCtrl.ascx" %>
<uc:ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<uc:RepositoryCtrl ID="RepositoryCtrl1" runat="server" />
<uc:CompressionCapabilityCtrl ID="CompressionCapabilityCtrl" runat="server" />
<gw:BoundBox ID="boxTemplatePool" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<uc:FileShareCtrl ID="_FileShareTemplatePool" runat="server" />
<uc:ValidationServersCtrl ID="ValidationServersCtrl1" runat="server" />
<uc:ScanToFileDefaults ID="ScanToFileDefaultsCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
