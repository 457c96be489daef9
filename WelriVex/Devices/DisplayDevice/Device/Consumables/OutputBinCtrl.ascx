<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_OutputBinCtrl" %>
<asp:GridView ID="_GridOutputBin" runat="server" />
