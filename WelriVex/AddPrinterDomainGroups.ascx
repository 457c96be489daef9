<%@ Control Language="C#" AutoEventWireup="true" Inherits="WelriVex.Devices.Printers.AddPrinterDomainGroups" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:DropDownList ID="mDomainDropDownList" runat="server" />
<gw:StyledButton ID="btnLoad" runat="server" Action="Event" OnClick="btnLoad_Click" />
<asp:Table runat="server"><asp:TableRow ID="mMessageRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="mMessageLabel" runat="server" />
<uc:TableControl ID="mDatagridDomainGroups" runat="server" Mode="DomainGroups" />
<asp:CustomValidator ID="noneSelectedForAdd" runat="server" />
<gw:StyledButton ID="btnAdd" runat="server" Action="Event" />
