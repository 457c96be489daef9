<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanToFile_ScanToFileDefaults" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:BoundBox ID="BoundBox6" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
<cc:ConfigSetItemCtrl ID="_DdAllowManualEntry" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox5" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<cc:ConfigSetItemCtrl ID="_DdLoginSource" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_DdTemplateDisplay" runat="server" ControlType="DropDownList" />
<gw:StyledImage ID="_ImgTemplateDisplayTip" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdTemplateSelection" runat="server" ControlType="DropDownList" />
<gw:StyledImage ID="_ImgTemplateSelectionTip" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdUserName" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdDomain" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdJobConfirmationSheet" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
