<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_SelectedGroupsCtrl" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<cc1:twoListBoxJS ID="dataFieldsControl" runat="server" />
<asp:CustomValidator ID="validSelectedGroups" runat="server" />
