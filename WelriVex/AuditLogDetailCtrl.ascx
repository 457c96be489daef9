<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_Advanced_AuditLog_AuditLogDetailCtrl" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_LblTotalCount" runat="server" />
<gw:StyledButton ID="_BtnPrev" runat="server" Action="Event" />
<gw:StyledButton ID="_BtnNext" runat="server" Action="Event" />
<asp:GridView ID="_EntryList" runat="server"><Columns><asp:TemplateField><ItemTemplate><cc1:CWWGridview ID="_EntryDetailGrid" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
