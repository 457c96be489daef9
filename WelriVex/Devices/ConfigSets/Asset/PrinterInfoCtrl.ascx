<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_PrinterInfoCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table ID="ScanSettingsTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSystemName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPrinterLocation" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSystemContact" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPrinterModel" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtManufacturer" runat="server" />
<asp:Table ID="FirmwareTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtFirmwareLevel" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="_FirmwareOverrideCell" runat="server" /></asp:TableRow></asp:Table>
<asp:CheckBox ID="_ChkFirmwareOverride" runat="server" />
<gw:StyledLabel ID="_LblFirmwareOverride" runat="server" />
<asp:Table ID="SerialNumberTable" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSerialNumber" runat="server" />
<asp:Table runat="server"><asp:TableRow runat="server"><asp:TableCell ID="_SerialNumberOverrideCell" runat="server" /></asp:TableRow></asp:Table>
<asp:CheckBox ID="_ChkSerialNumberOverride" runat="server" />
<gw:StyledLabel ID="_LblSerialNumberOverride" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCustomerAssetNumber" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtObrefenAssetNumber" runat="server" />
<asp:Table ID="tblctrlServicePlanMode" runat="server" />
<asp:Label ID="lblServicePlanMode" runat="server" />
<asp:Label ID="lblServicePlanModeValue" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<asp:Table ID="Table1" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtIsAndroidConnected" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSoftwareLevel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<asp:Table ID="Table2" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtCustomerSupportPhoneNumber" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtServicePhoneNumber" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtSuppliesPhoneNumber" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
