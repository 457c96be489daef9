<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_ViewResultsProgressCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_ConfigSetTitle" runat="server" />
<gw:StyledButton ID="_BtnOK" runat="server" Action="Event" />
<gw:StyledButton ID="_BtnStop" runat="server" Action="Event" />
