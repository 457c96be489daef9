<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.tShootResults" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:TextBox ID="startIDClient" runat="server" />
<asp:TextBox ID="devPingResult" runat="server" />
<asp:TextBox ID="srvPingResult" runat="server" />
<asp:TextBox ID="queueStatus" runat="server" />
<asp:Label ID="selectedPrinterList" runat="server" />
<gw:BoundBox ID="boxProgressBar" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:ProgressIndicator ID="barProgress" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxResults" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<asp:Repeater ID="resultRepeater" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<asp:Table ID="tblButton" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<gw:StyledButton ID="btnBack" runat="server" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
