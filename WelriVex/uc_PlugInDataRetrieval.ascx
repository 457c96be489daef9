<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.uc_PlugInDataRetrieval" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headTitle" runat="server" />
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:CheckBox ID="chkEnablePlugInData" runat="server" AutoPostBack="true" OnCheckedChanged="chkEnablePlugInData_CheckedChanged" />
<asp:DropDownList ID="selIntervalValue" runat="server" />
<asp:TextBox ID="txtIntervalValue" runat="server" />
<asp:DropDownList ID="selIntervalUnits" runat="server" />
<gw:StyledLabel ID="lblIntervalUnits" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trNextScheduledDate" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:DropDownList ID="selNextDateDay" runat="server" />
<asp:DropDownList ID="selNextDateMonth" runat="server" />
<asp:DropDownList ID="selNextDateYear" runat="server" />
<asp:DropDownList ID="selSchedNextTimeHour" runat="server" />
<asp:DropDownList ID="selSchedNextTimeMinute" runat="server" />
<gw:StyledLabel ID="lblNextScheduledDateTime" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
