<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.restoreMetering" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table ID="tableFailure" runat="server"><asp:TableRow><asp:TableCell>
<asp:Repeater ID="failedDeviceRepeater" runat="server">
<ItemTemplate><div><%# Eval("SerNum") %></div></ItemTemplate>
</asp:Repeater>
</asp:TableCell></asp:TableRow></asp:Table>
<asp:Table ID="tableMessage" runat="server"><asp:TableRow><asp:TableCell>
<gw:BoundBox ID="Boundbox1" runat="server">
<gw:BoundBox_Head ID="boxHead" runat="server" />
<gw:BoundBox_Body ID="Boundbox_body2" runat="server">
<asp:Label ID="labelMessage" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
</asp:TableCell></asp:TableRow></asp:Table>
<gw:ButtonContainer ID="Buttoncontainer1" runat="server">
<gw:StyledButton ID="btnOk" runat="server" Action="Event" Text="SDE_OK" OnClick="btnOk_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageAdmin>
</html>
