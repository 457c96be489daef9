<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.computerInfo" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_agentProperties" Src="~/uc_agentProperties.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:uc_actions_generic ID="uc_actions_generic1" runat="server" />
<gw:BoundBox ID="boxBasicProperties" runat="server" />
<asp:Image ID="imageIcon" runat="server" />
<gw:StyledLabel ID="labelBasicStatus" runat="server" />
<gw:StyledLabel ID="labelBasicStatusDate" runat="server" />
<gw:StyledLabel ID="labelBasicStatusAttempt" runat="server" />
<gw:StyledLabel ID="labelDomainCurrent" runat="server" />
<gw:StyledLabel ID="labelDomainPrevious" runat="server" />
<gw:StyledLabel ID="labelNameWindows" runat="server" />
<gw:StyledLabel ID="labelNameDNS" runat="server" />
<gw:StyledLabel ID="labelNameAD" runat="server" />
<gw:StyledLabel ID="labelNameDistinguished" runat="server" />
<gw:StyledLabel ID="labelNetworkIPAddress" runat="server" />
<gw:StyledLabel ID="labelNetworkMACAddress" runat="server" />
<gw:StyledLabel ID="labelOSTypeName" runat="server" />
<gw:StyledLabel ID="labelOSVersion" runat="server" />
<gw:StyledLabel ID="labelDiscoveryDate" runat="server" />
<gw:StyledLabel ID="labelDiscoveryMethod" runat="server" />
<uc:uc_agentProperties ID="AgentPropertiesCtrl" runat="server" />
<gw:BoundBox ID="boxDetailedProperties" runat="server" />
<gw:StyledLabel ID="labelDetailedStatusDate" runat="server" />
<gw:StyledLabel ID="labelDetailedStatusAttempt" runat="server" />
<gw:StyledLabel ID="labelDetailedOSTypeName" runat="server" />
<gw:StyledLabel ID="labelDetailedOSVersion" runat="server" />
<gw:StyledLabel ID="labelDetailedOSBuildNumber" runat="server" />
<gw:StyledLabel ID="labelDetailedOSComment" runat="server" />
<gw:StyledLabel ID="labelDetailedOSManufacturer" runat="server" />
<gw:StyledLabel ID="labelDetailedOSSerialNumber" runat="server" />
<gw:StyledLabel ID="labelDetailedOSServicePackLevel" runat="server" />
<gw:StyledLabel ID="labelDetailedOSOwner" runat="server" />
<gw:StyledLabel ID="labelDetailedCPUProcessors" runat="server" />
<gw:StyledLabel ID="labelDetailedCPUType" runat="server" />
<gw:StyledLabel ID="labelDetailedCPUSpeed" runat="server" />
<gw:StyledLabel ID="labelDetailedCPULoad" runat="server" />
<gw:StyledLabel ID="labelDetailedDeviceSerialNumber" runat="server" />
<gw:StyledLabel ID="labelDetailedDeviceManufacturer" runat="server" />
<gw:StyledLabel ID="labelDetailedDeviceModel" runat="server" />
<gw:StyledLabel ID="labelDetailedDeviceChassisType" runat="server" />
<gw:StyledLabel ID="labelDetailedDeviceBIOS" runat="server" />
<gw:StyledLabel ID="labelDetailedRAMTotal" runat="server" />
<gw:StyledLabel ID="labelDetailedRAMFree" runat="server" />
<gw:StyledLabel ID="labelDetailedHDTotal" runat="server" />
<gw:StyledLabel ID="labelDetailedHDFree" runat="server" />
<gw:StyledLabel ID="labelDetailedSpoolerHDFree" runat="server" />
<asp:Table ID="tableComputerError" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="tableComputerError3" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="tableComputerError4" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
<gw:StyledButton ID="btnRefreshBasic" runat="server" Action="Event" OnClick="btnRefreshBasic_Click" />
<gw:StyledButton ID="btnRefreshDetailed" runat="server" Action="Event" OnClick="btnRefreshDetailed_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
