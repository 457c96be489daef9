<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_Protocol_Interfaces_InterfaceDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="NetworkInterfaceCtrl" Src="~/Devices/DisplayDevice/Device/Information/NetworkInterfaceCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OtherHardwareInterfaceCtrl" Src="~/Devices/DisplayDevice/Device/Information/OtherHardwareInterfaceCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrintDescriptionCtrl" Src="~/Devices/DisplayDevice/Properties/Protocol/PrintDescriptionCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PrintProtocolsCtrl" Src="~/Devices/DisplayDevice/Properties/Protocol/PrintProtocolsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OpenPortsCtrl" Src="~/Devices/DisplayDevice/Properties/Protocol/Interfaces/OpenPortsCtrl.ascx" %>
<uc:NetworkInterfaceCtrl ID="NetworkInterfaceCtrl1" runat="server" />
<uc:OtherHardwareInterfaceCtrl ID="OtherHardwareInterfaceCtrl1" runat="server" />
<uc:PrintDescriptionCtrl ID="PrintDescriptionCtrl1" runat="server" />
<uc:PrintProtocolsCtrl ID="PrintProtocolsCtrl1" runat="server" />
<uc:OpenPortsCtrl ID="OpenPortsCtrl1" runat="server" />
