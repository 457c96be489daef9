<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_DiskOverwrite_EnabledTimeCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:RadioButton ID="_RdoDaily" runat="server" GroupName="Frequency" />
<gw:StyledLabel ID="_LblDaily" runat="server" />
<asp:DropDownList ID="_DdDailyHour" runat="server" />
<gw:StyledLabel ID="_LblDailyColon" runat="server" />
<asp:DropDownList ID="_DdDailyMinute" runat="server" />
<asp:RadioButton ID="_RdoWeekly" runat="server" GroupName="Frequency" />
<gw:StyledLabel ID="_LblWeekly" runat="server" />
<asp:DropDownList ID="_DdWeeklyHour" runat="server" />
<gw:StyledLabel ID="_LblWeeklyColon" runat="server" />
<asp:DropDownList ID="_DdWeeklyMinute" runat="server" />
<gw:StyledLabel ID="_LblDayOfWeek" runat="server" />
<asp:DropDownList ID="_DdDayOfWeek" runat="server" />
<asp:RadioButton ID="_RdoMonthly" runat="server" GroupName="Frequency" />
<gw:StyledLabel ID="_LblMonthly" runat="server" />
<asp:DropDownList ID="_DdMonthlyHour" runat="server" />
<gw:StyledLabel ID="_LblMonthlyColon" runat="server" />
<asp:DropDownList ID="_DdMonthlyMinute" runat="server" />
<gw:StyledLabel ID="_lblDayOfMonth" runat="server" />
<asp:DropDownList ID="_DdDayOfMonth" runat="server" />
