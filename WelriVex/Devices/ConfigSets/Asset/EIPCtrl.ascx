<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="EIPCrossOriginCtrl" Src="~/Devices/ConfigSets/Asset/EIPCrossOriginCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EIPProxyCtrl" Src="~/Devices/ConfigSets/Asset/EIPProxyCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EIPWebServicesCtrl" Src="~/Devices/ConfigSets/Asset/EIPWebServicesCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EipApplicationCtrl" Src="~/Devices/ConfigSets/Asset/EipApplicationCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EipEnableDisableWebletCtrl" Src="~/Devices/ConfigSets/Asset/EipEnableDisableWebletCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EipRemoveWebletCtrl" Src="~/Devices/ConfigSets/Asset/EipRemoveWebletCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EipWebletConfigTemplateCtrl" Src="~/Devices/ConfigSets/Asset/EipWebletConfigTemplateCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EipWebletsCtrl" Src="~/Devices/ConfigSets/Asset/EipWebletsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="EipWebletUploadCtrl" Src="~/Devices/ConfigSets/Asset/EipWebletUploadCtrl.ascx" %>
<gw:BoundBox ID="_EIPActions" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <asp:CustomValidator ID="ValidateSave" runat="server" />
    <asp:Image ID="actionValidatorImage" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdEipWeblets" runat="server" ControlType="DropDownList" />
    <asp:Label ID="_LblWebletError" runat="server" />
    <asp:CustomValidator ID="_WebletCustomValidator" runat="server" />
    <asp:Label ID="_LblRemoveWebletError" runat="server" />
    <asp:CustomValidator ID="_RemoveWebletCustomValidator" runat="server" />
    <asp:Label ID="_EnableDisableLblWebletError" runat="server" />
    <asp:CustomValidator ID="_EnableDisableWebletCustomValidator" runat="server" />
    <asp:Panel ID="_EIPWebletUploadPanel" runat="server">
      <uc:EipWebletUploadCtrl ID="EipWebletUploadCtrl1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="_EIPRemoveWebletPanel" runat="server">
      <uc:EipRemoveWebletCtrl ID="EipRemoveWebletCtrl1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="_EipWebletConfigTemplatePanel" runat="server">
      <uc:EipWebletConfigTemplateCtrl ID="EipWebletConfigTemplateCtrl1" runat="server" />
    </asp:Panel>
    <asp:Panel ID="_EIPEnableDisableWebletsPanel" runat="server">
      <uc:EipEnableDisableWebletCtrl ID="EipEnableDisableWebletCtrl1" runat="server" />
    </asp:Panel>
    <cc:ConfigSetItemCtrl ID="_DdEipApplication" runat="server" ControlType="DropDownList" />
    <asp:Label ID="_LblError" runat="server" />
    <asp:CustomValidator ID="_eipAppCustomValidator" runat="server" />
    <asp:Panel ID="_EIPAppPanel" runat="server">
      <uc:EipApplicationCtrl ID="EipApplicationCtrl1" runat="server" />
    </asp:Panel>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <uc:EipWebletsCtrl ID="EipWebletsCtrl" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
    <uc:EipApplicationCtrl ID="DeviceEipApplicationCtrl1" runat="server" />
    <uc:EIPProxyCtrl ID="EIPProxyCtrl1" runat="server" />
    <uc:EIPWebServicesCtrl ID="EIPWebServicesCtrl1" runat="server" />
    <uc:EIPCrossOriginCtrl ID="EIPCrossOriginCtrl1" runat="server" />
    <gw:StyledLabel ID="_LblEIPVersionNumber" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
