<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.Devices_ConfigSets_Task_DetailCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="_StatusBox" runat="server">
<gw:BoundBox_Body ID="_StatusBody" runat="server">
<gw:StyledImage ID="_ImgStatusIcon" runat="server" />
<gw:StyledLabel ID="_LblStatusAction" runat="server" />
<gw:StyledButton ID="_BtnStatusAction" runat="server" Action="Event" />
<gw:StyledLabel ID="_LblLastStartDate" runat="server" />
<gw:StyledLabel ID="_LblLastEndDate" runat="server" />
<gw:StyledLabel ID="StyledLabel3" runat="server" />
<gw:StyledLabel ID="_LblLastStatus" runat="server" />
<gw:StyledLabel ID="_LblNextScheduled" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_Identity" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdEnabled" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_TxtTaskName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDescription" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<gw:StyledLabel ID="labTaskName" runat="server" />
<asp:TextBox ID="txtTaskName" runat="server" />
<asp:DropDownList ID="_DdConfigSet" runat="server" />
<asp:CheckBox ID="chk_IgnoreNonCompliantSettings" runat="server" />
<asp:RadioButton ID="rad_Action_Check" runat="server" GroupName="TaskAction" />
<asp:RadioButton ID="rad_Action_Check_Apply" runat="server" GroupName="TaskAction" />
<asp:RadioButton ID="rad_ResetPrinters" runat="server" GroupName="TaskAction" />
<asp:CheckBox ID="chk_Reboot" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
