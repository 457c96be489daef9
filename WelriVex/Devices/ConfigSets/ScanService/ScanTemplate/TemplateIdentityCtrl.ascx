<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_TemplateIdentityCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxTemplateId" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtTemplateName" runat="server" />
<gw:StyledLabel ID="_NoteNumber" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtTemplateOwner" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtTemplateComment" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
