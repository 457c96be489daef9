<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="AddDestination2TemplateCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/AddDestination2TemplateCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="BasicSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/BasicSettingsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DistribDestinationCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/DistribDestinationCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DocManagementFieldCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/DocManagementFieldCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FileShareCtrl" Src="~/Devices/ConfigSets/ScanService/FileShareCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImageSettingCtrl" Src="~/Devices/ConfigSets/ScanService/ImageSettingCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TemplateIdentityCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/TemplateIdentityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="TemplateLocationCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/TemplateLocationCtrl.ascx" %>
<uc:TemplateIdentityCtrl ID="TemplateIdentityCtrl1" runat="server" />
<uc:AddDestination2TemplateCtrl ID="AddDestination2TemplateCtrl1" runat="server" />
<uc:TemplateLocationCtrl ID="TemplateLocationCtrl1" runat="server" />
<uc:BasicSettingsCtrl ID="BasicSettingsCtrl1" runat="server" />
<uc:ImageSettingCtrl ID="ImageSettingCtrl1" runat="server" />
<gw:BoundBox ID="WorkflowScanning" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtDocument" runat="server" />
<gw:StyledImage ID="_ImgDocumentTip" runat="server" />
<uc:DistribDestinationCtrl ID="DistribDestinationCtrl1" runat="server" />
<uc:DocManagementFieldCtrl ID="DocManagementFieldCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxTemplatePool" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdRefreshStartTime" runat="server" ControlType="YesNoDropDownList" />
<uc:FileShareCtrl ID="FileShareCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
