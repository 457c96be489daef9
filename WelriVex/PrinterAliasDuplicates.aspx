<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.PrinterAliasDuplicates" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<gw:StyledLabel ID="mMessage" runat="server" />
<asp:Table ID="mResultTable" runat="server">
<asp:TableRow runat="server">
<asp:TableCell runat="server"><gw:StyledLabel ID="mLabelIPAddress" runat="server" Text="SDE_IP_ADDRESS" /></asp:TableCell>
<asp:TableCell runat="server"><gw:StyledLabel ID="mLabelAlias" runat="server" /></asp:TableCell>
</asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
</Content>
</cww:MasterPageAdmin>
</html>
