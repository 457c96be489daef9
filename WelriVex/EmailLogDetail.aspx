<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/MasterContent.master" Inherits="Obrefen.CWW.Administration_Advanced_EmailLog_EmailLogDetail" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<gw:StyledButton ID="_BtnBack" runat="server" Action="Event" />
</asp:Content>
