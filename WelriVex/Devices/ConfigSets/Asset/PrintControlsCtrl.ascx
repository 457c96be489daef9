<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_PrintControlsCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_PrintPolicyPlan" runat="server" ControlType="CustomControl" />
    <table id="_PrintPolicyPlanTable" runat="server">
      <tr><td><asp:RadioButton ID="mDefaultPlan" runat="server" GroupName="PolicyPlan" /><gw:StyledLabel ID="StyledLabel1" runat="server" Text="SDE_DEFAULT_PLAN" /></td></tr>
      <tr><td><asp:RadioButton ID="mNoPlan" runat="server" GroupName="PolicyPlan" /><gw:StyledLabel ID="StyledLabel6" runat="server" Text="SDE_NO_PLAN" /></td></tr>
      <tr><td><asp:RadioButton ID="mSpesifiedPlan" runat="server" GroupName="PolicyPlan" /><gw:StyledLabel ID="StyledLabel2" runat="server" Text="SDE_SPECIFIED" /></td></tr>
      <tr><td><asp:DropDownList ID="mPolicyDropdown" runat="server" /></td></tr>
      <tr><td><asp:Label ID="_LblError" runat="server" /></td></tr>
    </table>
    <cc:ConfigSetItemCtrl ID="_DdPrinterRecomm" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_AllwaysRecommend" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <cc:ConfigSetItemCtrl ID="_TxtCBColor" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_TxtCBBlack" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
    <cc:ConfigSetItemCtrl ID="_JobLimitsServer" runat="server" />
    <cc:ConfigSetItemCtrl ID="_JobLimitsServerTimeout" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
