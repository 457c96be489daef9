<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFax_FaxServerCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="FileShareCtrl" Src="~/Devices/ConfigSets/ScanService/FileShareCtrl.ascx" %>
<gw:BoundBox ID="boxFaxServer" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<uc:FileShareCtrl ID="_FaxServer" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
