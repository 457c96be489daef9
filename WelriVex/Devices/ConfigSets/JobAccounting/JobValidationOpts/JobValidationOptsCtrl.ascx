<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_JobAccounting_JobValidationOpts_JobValidationOptsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="_LblJobAcctWarning" runat="server" />
<gw:BoundBox ID="JobAcctBox" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:Table ID="tblJobAcct" runat="server" />
<cc:ConfigSetItemCtrl ID="_ValidationMode" runat="server" ControlType="CustomControl" />
<asp:Table ID="_ValidationModeTbl" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowOffboxThenOnbox1" runat="server" /></asp:Table>
<asp:RadioButton ID="_RdoOffBoxWhenSupported" runat="server" GroupName="ValidationMode" />
<gw:StyledLabel ID="_LblOffBoxWhenSupported" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="rowOffboxThenOnbox2" runat="server" /></asp:Table>
<gw:StyledLabel ID="StyledLabel2" runat="server" />
<asp:RadioButton ID="_RdoOffBoxValExternalServer" runat="server" GroupName="ValidationMode" />
<gw:StyledLabel ID="_LblOffBoxValExternalServer" runat="server" />
<gw:StyledLabel ID="StyledLabel3" runat="server" />
<asp:RadioButton ID="_RdoOnBoxListOfUsers" runat="server" GroupName="ValidationMode" />
<gw:StyledLabel ID="_LblOnBoxListOfUsers" runat="server" />
<gw:StyledLabel ID="StyledLabel4" runat="server" />
<cc:ConfigSetItemCtrl ID="_ValidationScope" runat="server" ControlType="CustomControl" />
<asp:Table ID="_ValidationScopeTbl" runat="server" />
<asp:RadioButton ID="_RdoWalkupOnly" runat="server" GroupName="ValidationScope" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<asp:RadioButton ID="_RdoValPrintAndWalkup" runat="server" GroupName="ValidationScope" />
<gw:StyledLabel ID="_LblValPrintJobs" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="Notes" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note1" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note2" runat="server" />
<asp:Panel ID="OffBoxValidPnl" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table ID="_OffBoxValTbl" runat="server" />
<cc:ConfigSetItemCtrl ID="_ValidationServer" runat="server" ControlType="CustomControl" />
<asp:Table ID="_ValToServerTbl" runat="server" />
<asp:Literal ID="_OffBoxValidationStatus" runat="server" />
<gw:StyledLabel ID="StyledLabel5" runat="server" />
<asp:Image ID="imgValidationServer" runat="server" />
<asp:RadioButton ID="_RdoDNSName" runat="server" GroupName="ServerAddress" />
<gw:StyledLabel ID="_LblDNSName" runat="server" />
<asp:RadioButton ID="_RdoIPAddress" runat="server" GroupName="ServerAddress" />
<gw:StyledLabel ID="_LblIPAddress" runat="server" />
<asp:Literal ID="Literal1" runat="server" />
<gw:StyledLabel ID="_LblOtherServer" runat="server" />
<asp:Image ID="Image2" runat="server" />
<asp:RadioButton ID="_RdoIpDNS" runat="server" GroupName="ServerAddress" />
<gw:StyledLabel ID="_LblIpDns" runat="server" />
<cc:CWWTextBox ID="_TxtIpDns" runat="server" />
<asp:CustomValidator ID="_CustomValidator" runat="server" />
<cc:ConfigSetItemCtrl ID="_CommFailPolicy" runat="server" ControlType="CustomControl" />
<asp:Table ID="_CommFailPolicyTbl" runat="server" />
<asp:RadioButton ID="_RdoGrantAccess" runat="server" GroupName="ServerUnavailable" />
<gw:StyledLabel ID="_LblGrantAccess" runat="server" />
<gw:StyledLabel ID="_LblGrantAccessHint" runat="server" />
<asp:RadioButton ID="_RdoBlockAccess" runat="server" GroupName="ServerUnavailable" />
<gw:StyledLabel ID="_LblBlockAccess" runat="server" />
<gw:StyledLabel ID="_LblBlockAccessHint" runat="server" />
<asp:Panel ID="OnBoxValidAllUsersPnl" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DeployAllUsers" runat="server" ControlType="CustomControl" />
<asp:CheckBox ID="_DeployUsersOnSaveCheckbox" runat="server" />
<gw:StyledLabel ID="_LblDeployAllUsers" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note3" runat="server" />
<asp:Image ID="img" runat="server" />
<gw:StyledLabel ID="BoundBox_Foot_Note4" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note9" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note5" runat="server" />
<asp:Panel ID="OnBoxValidDeployUsersPnl" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<asp:Table ID="Table3" runat="server" />
<cc:ConfigSetItemCtrl ID="_DeployUsersToDevice" runat="server" ControlType="CustomControl" />
<asp:Table ID="_DeployUsersToDeviceTbl" runat="server" />
<asp:RadioButton ID="_RdoDeployAll" runat="server" GroupName="DeployGroups" />
<gw:StyledLabel ID="StyledLabel6" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="_DeployGroupRow" runat="server" /></asp:Table>
<asp:RadioButton ID="_RdoDeployGroup" runat="server" GroupName="DeployGroups" />
<asp:DropDownList ID="_DdUserGroup" runat="server" />
<asp:Table ID="_DeployUsersToDeviceTblOld" runat="server" />
<asp:RadioButton ID="_RdoDeployOnlyUsersWithBillUnits" runat="server" GroupName="DeployUsers" />
<gw:StyledLabel ID="_LblDeployOnlyUsersWithBillUnits" runat="server" />
<gw:StyledLabel ID="_LblDeployOnlyUsersWithBillUnitsHint" runat="server" />
<asp:RadioButton ID="_RdoDeployAllUsers" runat="server" GroupName="DeployUsers" />
<gw:StyledLabel ID="_LblDeployAllUsers2" runat="server" />
<gw:StyledLabel ID="_LblDeployAllUsers2Hint" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot2" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note6" runat="server" />
<asp:Image ID="Image1" runat="server" />
<gw:StyledLabel ID="BoundBox_Foot_Note7" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note10" runat="server" />
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note8" runat="server" />
<asp:Panel ID="ValidatAccPnl" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head4" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<asp:Table ID="Table2" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdEnabled" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
