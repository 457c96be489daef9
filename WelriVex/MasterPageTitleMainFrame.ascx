<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterPageTitleMainFrame" %>
<%@ Register TagPrefix="cww" TagName="MasterPageMainFrame" Src="MasterPageMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<cww:MasterPageMainFrame ID="mFr" runat="server">
<Content>
<gw:StyledLabel ID="styledlabelTitle" runat="server" />
<asp:PlaceHolder ID="phContentTitle" runat="server" />
<asp:ValidationSummary ID="Validationsummary1" runat="server" />
<asp:Table ID="MainBodyContentID" runat="server"><asp:TableRow><asp:TableCell><asp:PlaceHolder ID="phBodyContent" runat="server" /></asp:TableCell></asp:TableRow></asp:Table>
</Content>
</cww:MasterPageMainFrame>
