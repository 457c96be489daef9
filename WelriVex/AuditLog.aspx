<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.CWW.Administration_Advanced_data_auditLog" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<cc1:CWWGridview ID="_AuditLog" runat="server" />
<gw:StyledButton ID="_BtnBack" runat="server" Action="Event" />
</asp:Content>
