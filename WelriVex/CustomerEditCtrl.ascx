<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_Controls_CustomerEditCtrl" %>
<%@ Register TagPrefix="uc" TagName="Administration_UserMngt_Controls_ChargeBackCtrl" Src="~/ChargeBackCtrl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:TabNav ID="DTabs" runat="server">
<gw:TabNav_Tab ID="IdentityTab" runat="server" />
<gw:TabNav_Tab ID="ChargeBackTab" runat="server">
<uc:Administration_UserMngt_Controls_ChargeBackCtrl ID="ChargeBackCtrl1" runat="server" />
</gw:TabNav_Tab>
</gw:TabNav>
