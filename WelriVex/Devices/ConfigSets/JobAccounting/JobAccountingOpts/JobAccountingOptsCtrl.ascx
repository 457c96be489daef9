<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_JobAccounting_JobAccountingOpts_JobAccountingOptsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:StyledLabel ID="_LblJobAcctWarning" runat="server" />
<gw:BoundBox ID="JobAcctBox" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdAccountingMethod" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintJobAccounting" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdWalkUpJobAccounting" runat="server" ControlType="DropDownList" />
<asp:Table ID="tblJobAcct" runat="server">
  <asp:TableRow ID="stdDbaSettings" runat="server"><asp:TableCell>
    <cc:ConfigSetItemCtrl ID="_StdDeviceProtocol" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_StdDeviceTbl" runat="server">
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoStdDeviceAuto" runat="server" GroupName="StdDeviceProtocol" /><gw:StyledLabel ID="_LblStdDeviceAuto" runat="server" Text="SDE_AUTO" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoStdDeviceHttp" runat="server" GroupName="StdDeviceProtocol" /><gw:StyledLabel ID="_LblStdDeviceHttp" runat="server" Text="SDE_HTTP" /><cc:CWWTextBox ID="_TxtStdDeviceHttpPort" runat="server" /><gw:StyledLabel ID="_LblStdDeviceHttpPortHint" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoStdDeviceHttps" runat="server" GroupName="StdDeviceProtocol" /><gw:StyledLabel ID="_LblStdDeviceHttps" runat="server" Text="SDE_HTTPS" /><cc:CWWTextBox ID="_TxtStdDeviceHttpsPort" runat="server" /><gw:StyledLabel ID="_LblStdDeviceHttpsPortHint" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </asp:TableCell></asp:TableRow>
  <asp:TableRow ID="docuSPSettings" runat="server"><asp:TableCell>
    <cc:ConfigSetItemCtrl ID="_DocuSPProtocol" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_DocuSpTable" runat="server">
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoDocuSPAuto" runat="server" GroupName="DocuSPProtocol" /><gw:StyledLabel ID="StyledLabel4" runat="server" Text="SDE_AUTO" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoDocuSpIPPPort" runat="server" GroupName="DocuSPProtocol" /><gw:StyledLabel ID="StyledLabel5" runat="server" Text="SDE_IPP" /><cc:CWWTextBox ID="_TxtDocuSpIPPPort" runat="server" /><gw:StyledLabel ID="_LblDocuSpDeviceIPPPortHint" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </asp:TableCell></asp:TableRow>
  <asp:TableRow ID="efiSettings" runat="server"><asp:TableCell>
    <gw:StyledLabel ID="_LblEFIConnTimeOut" runat="server" /><cc:CWWTextBox ID="_TxtEFIConnTimeOut" runat="server" />
    <cc:ConfigSetItemCtrl ID="_EFIProtocol" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_EFITable" runat="server">
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoEFIAuto" runat="server" GroupName="EFIProtocol" /><gw:StyledLabel ID="StyledLabel6" runat="server" Text="SDE_AUTO" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoEFINonSecure" runat="server" GroupName="EFIProtocol" /><gw:StyledLabel ID="StyledLabel7" runat="server" Text="SDE_NON_SECURE" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoEFISecure" runat="server" GroupName="EFIProtocol" /><gw:StyledLabel ID="StyledLabel9" runat="server" Text="SDE_SECURE" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="mDisplayPrompt1" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="mPromptLabel1" runat="server" />
<cc:ConfigSetItemCtrl ID="mPromptDefaultValue1" runat="server" />
<cc:ConfigSetItemCtrl ID="mMaskEntries1" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="mDisplayPrompt2" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="mPromptLabel2" runat="server" />
<cc:ConfigSetItemCtrl ID="mPromptDefaultValue2" runat="server" />
<cc:ConfigSetItemCtrl ID="mMaskEntries2" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdCopies" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrints" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScans" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFax" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="AccountWorkFlow" runat="server">
<gw:BoundBox_Body ID="BoundBox_AccountWorkFlowbody" runat="server">
<cc:ConfigSetItemCtrl ID="_DdcopyJobs" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdprintJobs" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdscanJobs" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdemailJobs" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdserverFaxJobs" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
