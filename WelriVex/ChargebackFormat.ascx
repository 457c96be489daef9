<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ChargebackFormat" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="mChargebackCodeFormatBoxXDM" runat="server" />
<asp:TextBox ID="mPinSeparatorStringXDM" runat="server" />
<asp:RegularExpressionValidator ID="mRegularExpressionValidatorPinStarXDM" runat="server" ControlToValidate="mPinSeparatorStringXDM" />
<asp:RequiredFieldValidator ID="mRequiredValidatorPinXDM" runat="server" ControlToValidate="mPinSeparatorStringXDM" />
<asp:TextBox ID="mMultipleCodeSeparatorStringXDM" runat="server" />
<asp:CompareValidator ID="mCompareValidatorCodeXDM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXDM" />
<asp:RegularExpressionValidator ID="mRegularExpressionValidatorCodeStarXDM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXDM" />
<asp:RequiredFieldValidator ID="mRequiredValidatorCodeXDM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXDM" />
<gw:BoundBox ID="mChargebackCodeFormatBoxXSM" runat="server" />
<gw:StyledLabel ID="mFieldSeparatorString" runat="server" />
<asp:TextBox ID="mPinSeparatorStringXSM" runat="server" />
<asp:CompareValidator ID="mCompareValidatorPinFieldXSM" runat="server" ControlToValidate="mPinSeparatorStringXSM" />
<asp:RegularExpressionValidator ID="mRegularExpressionValidatorPinStarXSM" runat="server" ControlToValidate="mPinSeparatorStringXSM" />
<asp:RequiredFieldValidator ID="mRequiredValidatorPinXSM" runat="server" ControlToValidate="mPinSeparatorStringXSM" />
<asp:TextBox ID="mMultipleCodeSeparatorStringXSM" runat="server" />
<asp:CompareValidator ID="mCompareValidatorCodeXSM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXSM" />
<asp:CompareValidator ID="mCompareValidatorCodeFieldXSM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXSM" />
<asp:RegularExpressionValidator ID="mRegularExpressionValidatorCodeStarXSM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXSM" />
<asp:RequiredFieldValidator ID="mRequiredValidatorCodeXSM" runat="server" ControlToValidate="mMultipleCodeSeparatorStringXSM" />
