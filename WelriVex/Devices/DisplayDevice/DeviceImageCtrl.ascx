<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_DeviceImageCtrl" %>
<div id="_DeviceImageDiv" runat="server"></div>
