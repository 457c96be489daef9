<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Information_InfoDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="DeviceInfoCtrl" Src="~/Devices/DisplayDevice/Device/Information/DeviceInfoCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="CapabilityCtrl" Src="~/Devices/DisplayDevice/Device/Information/CapabilityCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MultinationalCtrl" Src="~/Devices/ConfigSets/Default/MultinationalCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="UsefulRefCtrl" Src="~/Devices/DisplayDevice/Device/Information/UsefulRefCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="ServiceSupportedCtrl" Src="~/Devices/DisplayDevice/Device/Information/ServiceSupportedCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PeripheralsCtrl" Src="~/Devices/DisplayDevice/Device/Information/PeripheralsCtrl.ascx" %>
<uc:DeviceInfoCtrl ID="DeviceInfoCtrl1" runat="server" />
<uc:CapabilityCtrl ID="CapabilityCtrl1" runat="server" />
<uc:MultinationalCtrl ID="MultinationalCtrl1" runat="server" />
<uc:UsefulRefCtrl ID="UsefulRefCtrl1" runat="server" />
<uc:ServiceSupportedCtrl ID="ServiceSupportedCtrl1" runat="server" />
<uc:PeripheralsCtrl ID="PeripheralsCtrl1" runat="server" />
