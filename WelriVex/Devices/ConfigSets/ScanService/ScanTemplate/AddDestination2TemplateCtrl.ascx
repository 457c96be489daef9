<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_AddDestination2TemplateCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxAddDestination2Template" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdDestinationOption" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFileDestination" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFilingPolicy" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
