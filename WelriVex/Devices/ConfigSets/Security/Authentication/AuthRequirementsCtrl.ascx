<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_Authentication_AuthRequirementsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxAuthReq" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="AuthReqTable" runat="server">
<asp:TableRow runat="server"><asp:TableCell runat="server">
<cc:ConfigSetItemCtrl ID="_DdPresets" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdMachinStatusPathway" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_MachineStatusPathwayValue" />
<cc:ConfigSetItemCtrl ID="_DdLocalUIToolsAndCWIS" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_LocalUIToolsAndCWISPropsValue" />
<cc:ConfigSetItemCtrl ID="_DdJobStatusPathway" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_JobStatusPathwayValue" />
<cc:ConfigSetItemCtrl ID="_DdJobDeletion" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_UserPermissionsJobDeletionValue" />
<cc:ConfigSetItemCtrl ID="_DdServicesPathway" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_ServicesPathwayValue" />
<cc:ConfigSetItemCtrl ID="_DdCopy" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_CopyValue" />
<cc:ConfigSetItemCtrl ID="_DdColorCopy" runat="server" ControlType="DropDownList" DeviceProperty="Authentication_ColorCopyValue" />
<cc:ConfigSetItemCtrl ID="_DdNetworkScanning" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmail" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdInternetFax" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEmbeddedFax" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSaveJobsReprint" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdReprintSavedJobs" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdCustomServices" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdIDCardCopy" runat="server" ControlType="DropDownList" />
</asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
