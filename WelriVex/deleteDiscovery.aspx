<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteDiscovery" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="trGroupFilterWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="labelGroupFilterWarning" runat="server" />
<gw:StyledLabel ID="labelDeleteWarning" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
