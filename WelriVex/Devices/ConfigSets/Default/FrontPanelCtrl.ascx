<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_FrontPanelCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxFrontPanel" runat="server">
  <gw:BoundBox_Head ID="boxBodyHeadFrontPanel" runat="server" />
  <gw:BoundBox_Body ID="boxBodyFrontPanel" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdInfoField" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtContactName" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtSecurityMessage" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdDisplaytxtField1" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdDisplaytxtField" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomtext1" runat="server" />
    <cc:ConfigSetItemCtrl ID="_TxtCustomtext2" runat="server" />
    <cc:ConfigSetItemCtrl ID="_FrontPanel" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_FrontPanelConsoleTable" runat="server">
      <asp:TableRow ID="_ConsoleDisplayRow" runat="server"><asp:TableCell><asp:TextBox ID="TxtConsoleMessage" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="NoChangeRow" runat="server"><asp:TableCell><input type="radio" id="RdoNoChangeConsoleMsg" name="ConsoleMsg" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><input type="radio" id="RdoStandardConsoleMsg" name="ConsoleMsg" runat="server" /><gw:StyledLabel ID="_RdoStandardbehav" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><input type="radio" id="RdoOverrideConsoleMsg" name="ConsoleMsg" runat="server" /><asp:TextBox ID="TxtConsoleMsgOverride" runat="server" />
        <asp:Table ID="SchedulerTable" runat="server">
          <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoNever" runat="server" GroupName="Expires" /></asp:TableCell></asp:TableRow>
          <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoExpires" runat="server" GroupName="Expires" />
            <asp:Table ID="_DateTable" runat="server">
              <asp:TableRow><asp:TableCell><asp:DropDownList ID="_DdDay" runat="server" /><asp:DropDownList ID="_DdMonth" runat="server" /><asp:DropDownList ID="_DdYear" runat="server" /><asp:PlaceHolder ID="_PlhError" runat="server" /><asp:DropDownList ID="_DdHours" runat="server" /><asp:DropDownList ID="_DdMinutes" runat="server" /></asp:TableCell></asp:TableRow>
            </asp:Table>
          </asp:TableCell></asp:TableRow>
        </asp:Table>
      </asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxKeyBoard" runat="server">
  <gw:BoundBox_Head ID="boxHeadKeyBoard" runat="server" />
  <gw:BoundBox_Body ID="boxBodyKeyBoard" runat="server">
    <cc:ConfigSetItemCtrl ID="txtCustomKeyBoard" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxDisplayShowHide" runat="server">
  <gw:BoundBox_Head ID="boxHeadDisplayShowHide" runat="server" />
  <gw:BoundBox_Body ID="boxBodyDisplayShowHide" runat="server">
    <asp:ListView ID="ListViewShowHide" runat="server">
      <LayoutTemplate>
        <cc:ConfigSetItemCtrl ID="_DdService" runat="server" ControlType="DropDownList" />
        <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
      </LayoutTemplate>
      <ItemTemplate>
        <cc:ConfigSetItemCtrl ID="_DdShowHide" runat="server" ControlType="YesNoDropDownList" LabelText='<%# Eval("FeatureLocalizationString") %>' DeviceProperty='<%# Eval("DeviceProperty") %>' IsEnabled='<%# Eval("Enabled") %>' BoolValue='<%# Eval("Value") %>' />
      </ItemTemplate>
    </asp:ListView>
  </gw:BoundBox_Body>
</gw:BoundBox>
