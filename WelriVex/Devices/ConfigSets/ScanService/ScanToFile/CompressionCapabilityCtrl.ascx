<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFile_CompressionCapabilityCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxCompressionCapability" runat="server">
</gw:BoundBox>
