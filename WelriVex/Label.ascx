<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Label" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="lbl_label" runat="server" />
