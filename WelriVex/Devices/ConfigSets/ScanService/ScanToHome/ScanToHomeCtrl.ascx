<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToHome_ScanToHomeCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="ApplicableSettingsCtrl" Src="~/Devices/ConfigSets/ScanService/ApplicableSettingsCtrl.ascx" %>
<uc:ApplicableSettingsCtrl ID="ApplicableSettings" runat="server" />
<gw:BoundBox ID="boxScanToHome" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnabled" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtFriendlyName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtTemplateName" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdDetermineHomeDirectory" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtNetworkHomePath" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAutoCreateSubdirectory" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtSubdirectory" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdAppendUsernameToPath" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAutoCreateUsernameDirectory" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdDirectoryStructure" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
