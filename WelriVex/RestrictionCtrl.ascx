<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_AccessControl_RestrictionCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:RadioButton ID="_RdoNoRestriction" runat="server" />
<gw:StyledLabel ID="_LblNotRestricted" runat="server" />
<asp:RadioButton ID="_RdoRestricted" runat="server" />
<gw:StyledLabel ID="_LblRestricted" runat="server" />
<asp:TextBox ID="_TxtServerNames" runat="server" />
