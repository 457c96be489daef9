<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PanelHeader" %>
<%@ Register TagPrefix="uc" TagName="SmartShowHide" Src="~/SmartShowHide.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:SmartShowHide ID="ucSSH" runat="server" />
<gw:StyledLabel ID="labelPanel" runat="server" />
