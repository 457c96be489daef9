<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Properties_JobAccounting_JobAccountingDisplayCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TopNavPanel ID="NavMain" runat="server" SelectedItemId="_NavJobAccountingOpts">
<gw:TopNavPanel_Item ID="_NavJobAccountingOpts" runat="server" />
<gw:TopNavPanel_Item ID="_NavJobValidateOpts" runat="server" />
</gw:TopNavPanel>
<asp:PlaceHolder ID="_JobAccountingPlaceHolder" runat="server" />
