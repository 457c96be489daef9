<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.FieldMapping" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<div id="fieldMappingContainer" runat="server">
<gw:BoundBox ID="fieldMappingBox" runat="server">
<gw:BoundBox_Head ID="fieldMappingHead" runat="server" />
<gw:BoundBox_Body ID="bbb" runat="server">
<gw:StyledButton ID="previousButton" runat="server" Action="JavaScript" Text="SDE_PREVIOUS" Visible="false" />
<gw:StyledButton ID="nextButton" runat="server" Action="JavaScript" Text="SDE_NEXT" Visible="false" />
<gw:StyledLabel ID="fieldMappingNote" runat="server" />
<gw:StyledButton ID="testButton" runat="server" Action="Event" Text="SDE_TEST" OnClick="TestButton_Click" />
<gw:BoundBox ID="identificationBox" runat="server">
<gw:BoundBox_Body runat="server">
<asp:CustomValidator ID="_FieldMappings" runat="server" />
<cc:LabeledDropDownList ID="enabled" runat="server" />
<cc:LabeledDropDownList ID="lastName" runat="server" />
<cc:LabeledDropDownList ID="firstName" runat="server" />
<div id="identificationUserName" runat="server">
<cc:LabeledDropDownList ID="userName" runat="server" />
<cc:LabeledCheckBox ID="userNamePrependDomain" runat="server" />
</div>
<cc:LabeledDropDownList ID="networkUserName" runat="server" />
<cc:LabeledCheckBox ID="networkUserNamePrependDomain" runat="server" />
<cc:LabeledDropDownList ID="acctUserName" runat="server" />
<cc:LabeledCheckBox ID="acctUserNamePrependDomain" runat="server" />
<cc:LabeledDropDownList ID="emailAddr" runat="server" />
<cc:LabeledDropDownList ID="description" runat="server" />
<cc:LabeledDropDownList ID="filestore" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="contactInfoBox" runat="server">
<gw:BoundBox_Body runat="server">
<cc:LabeledDropDownList ID="phoneNumber" runat="server" />
<cc:LabeledDropDownList ID="cellPhoneNumber" runat="server" />
<cc:LabeledDropDownList ID="pagerNumber" runat="server" />
<cc:LabeledDropDownList ID="faxNumber" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="mailingAddrBox" runat="server">
<gw:BoundBox_Body runat="server">
<cc:LabeledDropDownList ID="streetAddr" runat="server" />
<cc:LabeledDropDownList ID="city" runat="server" />
<cc:LabeledDropDownList ID="state" runat="server" />
<cc:LabeledDropDownList ID="zipCode" runat="server" />
<cc:LabeledDropDownList ID="country" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="defaultChargebackBox" runat="server">
<gw:BoundBox_Body runat="server">
<asp:RadioButton ID="mRadioSeparateChargebackFields" runat="server" GroupName="defaultChargebackFormat" />
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<div id="mDivSeparateChargebackFields" runat="server">
<cc:LabeledDropDownList ID="defaultChargebackPin" runat="server" />
</div>
<asp:RadioButton ID="mRadioCombinedChargebackFields" runat="server" GroupName="defaultChargebackFormat" />
<gw:StyledLabel ID="StyledLabel2" runat="server" />
<cc:LabeledDropDownList ID="combinedChargebackCodePin" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="mBoundBoxHeadRestricted" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<asp:RadioButton ID="chargebackModeAll" runat="server" GroupName="chargebackMode" />
<asp:RadioButton ID="chargebackModeRestrict" runat="server" GroupName="chargebackMode" />
<cc:LabeledDropDownList ID="restrictedChargebackCodesPINs" runat="server" />
<asp:CheckBox ID="createChargeBackCodeCheckbox" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="footNote2" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
</div>
