<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_PaperTrayCtrl" %>
<asp:GridView ID="_GridPaperTrays" runat="server" />
