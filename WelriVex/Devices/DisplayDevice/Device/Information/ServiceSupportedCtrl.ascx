<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Information_ServiceSupportedCtrl" %>
<asp:GridView ID="_GridServicesSupported" runat="server" />
