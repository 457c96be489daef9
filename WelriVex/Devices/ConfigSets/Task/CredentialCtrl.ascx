<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_CredentialCtrl" %>
<%@ Register TagPrefix="uc" TagName="AdminAccessCtrl" Src="~/Devices/ConfigSets/Security/AdminAccess/AdminAccessCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SNMPAccessCtrl" Src="~/Devices/ConfigSets/Security/SNMPAccessCtrl.ascx" %>
<uc:AdminAccessCtrl ID="AdminAccessCtrl1" runat="server" />
<uc:SNMPAccessCtrl ID="SNMPAccessCtrl1" runat="server" />
