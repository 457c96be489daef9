<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<cc:ConfigSetItemCtrl ID="_TxtLDAPFriendlyName" runat="server" />
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:TestConnectionCtrl ID="_PrimSrvTestCtrl" runat="server" Type="7" />
<cc:ConfigSetItemCtrl ID="_TxtPrimaryDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPrimaryServerPort" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:TestConnectionCtrl ID="_SecSrvTestCtrl" runat="server" Type="7" />
<cc:ConfigSetItemCtrl ID="_TxtAlternateDNSName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtAlternateServerPort" runat="server" ControlType="NumericTextBox" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtLDAPDescription" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtLDAPSearchDirectoryRoot" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdLDAPServerLoginCredentials" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtLDAPLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtLDAPCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_DdEnableSSL" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdValidateRepositorySSLCertificate" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtMaxNumSearchResults" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_TxtSearchTimeout" runat="server" ControlType="NumericTextBox" />
<cc:ConfigSetItemCtrl ID="_DdEnableLDAPReferrals" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_DdSearchMappedName" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSearchSurnameGiven" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSearchDisplayName" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSortResultsbyMappedField" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_LDAPMappingsBox" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtMappingsLoginName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtMappingsPassword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_TxtMappingsNameSearch" runat="server" />
<cc:ConfigSetItemCtrl ID="_RetrieveMappings" runat="server" ControlType="CustomControl" />
<cc:ConfigSetItemCtrl ID="_DdLDAPServerType" runat="server" ControlType="DropDownList" />
<gw:StyledButton ID="PhantomToServerButton" runat="server" Action="Event" Hidden="true" OnClick="ServerTypeChanged" />
<asp:Table ID="_RetrieveMappingsButtonTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_BtnRetrieveMappings" runat="server" Text="SDE_RETRIEVE_MAPPINGS" />
<gw:StyledImage ID="_RetrieveMappingsWarning" runat="server" />
<gw:StyledLabel ID="_RetrieveMappingsFailedStatus" runat="server" />
<gw:StyledLabel ID="_MappingsRetrievedStatus" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_UserIDMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="useridMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_loginMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_loginMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_loginMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_CommonNameMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="nameMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_nameMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_nameMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_nameMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_EmailAddressMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="emailAddressMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_emailAddressMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_emailAddressMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_emailAddressMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_BusinessPhoneMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="businessPhoneMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_businessPhoneMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_businessPhoneMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_businessPhoneMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_BusinessAddressMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="businessAddressMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_businessAddressMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_businessAddressMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_businessAddressMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_OfficeNameMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="officeNameMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_officeNameMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_officeNameMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_officeNameMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_CityMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="cityMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_cityMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_cityMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_cityMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_StateMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="stateMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_stateMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_stateMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_stateMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_ZipMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="zipMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_zipMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_zipMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_zipMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_CountryMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="countryMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_countryMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_countryMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_countryMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_HomeMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="homeMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_homeMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_homeMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_homeMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_InternetFaxMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="ifaxMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_ifaxMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_ifaxMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_ifaxMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_FaxNumberMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="faxPhoneMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_faxPhoneMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_faxPhoneMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_faxPhoneMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
<cc:ConfigSetItemCtrl ID="_MembershipMapping" runat="server" ControlType="CustomControl" />
<asp:Table ID="membershipMappingTable" runat="server"><asp:TableRow><asp:TableCell>
<gw:StyledButton ID="_membershipMappingButton" runat="server">
<gw:StyledButton_AjaxMenu ID="_membershipMappingMenu" runat="server" />
</gw:StyledButton>
<asp:HiddenField ID="_membershipMappingHidden" runat="server" />
</asp:TableCell></asp:TableRow></asp:Table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body8" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnablePrependDomainName" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtDomainNameFilter" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnableCustomAddressBookFilter" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtAddressBookQuery" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox7" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnableCustomUserIDFilter" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtUserIDQuery" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
