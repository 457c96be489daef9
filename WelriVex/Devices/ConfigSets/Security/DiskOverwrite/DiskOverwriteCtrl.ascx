<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_DiskOverwrite_DiskOverwriteCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="EnabledTimeCtrl" Src="EnabledTimeCtrl.ascx" %>
<gw:BoundBox ID="diskoverwriteBox" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_DdImmediateImageOverwrite" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdImgOverrwritePass" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdStandardOverwrite" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFullOverwrite" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_ScheduleControlHolder" runat="server" ControlType="CustomControl" />
<uc:EnabledTimeCtrl ID="_ScheduleController" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdConfirmationReport" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdJobDataImgOvrwritePasses" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox_SDE_HP_IMMEDIATE_DISK" runat="server">
<gw:BoundBox_Body runat="server">
<cc:ConfigSetItemCtrl ID="_TxtCurrentFSCodeword" runat="server" ControlType="Password" />
<cc:ConfigSetItemCtrl ID="_DdImmediateDiskOverWrite" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_JobOverwriteModes" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
