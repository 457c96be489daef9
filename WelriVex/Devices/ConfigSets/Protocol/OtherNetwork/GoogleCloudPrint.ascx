<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_OtherNetwork_GoogleCloudPrint" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxGoogleCloudPrint" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdGoogleCloudPrintEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdEnbaleAccessToPrivate" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdGoogleCloudJobConversion" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdGoogleCloudRegistrationStatus" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtGoogleCloudPrinterId" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDefaultPrinterName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtGoogleUserName" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
