<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Information_NetworkInterfaceCtrl" %>
<asp:GridView ID="_GridNetworkInterface" runat="server" />
