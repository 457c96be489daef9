<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterDomainGroupConfirm" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledButton ID="tbtnSave" runat="server" Action="Event" OnClick="tbtnSave_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
