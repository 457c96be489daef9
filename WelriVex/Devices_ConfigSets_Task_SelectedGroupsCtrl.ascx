<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_SelectedGroupsCtrl" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<uc:twoListBoxJS ID="dataFieldsControl" runat="server" />
<asp:CustomValidator ID="validSelectedGroups" runat="server" />
