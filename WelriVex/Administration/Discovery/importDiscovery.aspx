<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.importDiscovery" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:FileUpload ID="importFile" runat="server" />
<asp:CustomValidator ID="importFileValidator" runat="server" />
<gw:StyledButton ID="btnExportTemplate" runat="server" Action="Event" />
<div id="Span1" runat="server"></div>
<div id="Span2" runat="server"></div>
<table><tr id="tr1" runat="server"><td></td></tr></table>
<table><tr id="tr2" runat="server"><td></td></tr></table>
<div id="Span3" runat="server"></div>
<table><tr id="tr3" runat="server"><td></td></tr></table>
<table><tr id="tr4" runat="server"><td></td></tr></table>
<div id="Span6" runat="server"></div>
<table><tr id="tr5" runat="server"><td></td></tr></table>
<table><tr id="tr6" runat="server"><td></td></tr></table>
<div id="Span4" runat="server"></div>
<table><tr id="tr7" runat="server"><td></td></tr></table>
<table><tr id="tr8" runat="server"><td></td></tr></table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="FootNote_Broadcast" runat="server" />
<gw:BoundBox_Foot_Note ID="FootNote_Sweep" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
</Content>
</uc:MasterPageAdmin>
</html>
