<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Status_StatusDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="DeviceStatusCtrl" Src="~/Devices/DisplayDevice/Device/Status/DeviceStatusCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AlertDetailsCtrl" Src="~/Devices/DisplayDevice/Device/Status/AlertDetailsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="AuditCheckCtrl" Src="~/Devices/DisplayDevice/Device/Status/AuditCheckCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DeviceImageCtrl" Src="~/Devices/DisplayDevice/DeviceImageCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FrontPanelDisplayCtrl" Src="~/Devices/DisplayDevice/Device/Status/FrontPanelDisplayCtrl.ascx" %>
<uc:DeviceImageCtrl ID="DeviceDisplayImageCtrl1" runat="server" />
<uc:DeviceStatusCtrl ID="DeviceStatusCtrl1" runat="server" />
<uc:AlertDetailsCtrl ID="AlertDetailsCtrl1" runat="server" />
<uc:AuditCheckCtrl ID="AuditCheckCtrl1" runat="server" />
<uc:FrontPanelDisplayCtrl ID="FrontPanelDisplayCtrl1" runat="server" />
