<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Security_Authentication_ServiceAccessCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxAuthReq" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtCopy" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNetworkScanning" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtEmail" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtInternetFax" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtEmbeddedFax" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSaveJobsReprint" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtReprintSavedJobs" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCustomServices" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIDCardCopy" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
