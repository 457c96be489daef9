<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportParameters" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:RadioButton ID="allDataRadio" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="latestDataRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="latestDataRadio" runat="server" />
<asp:RadioButton ID="previousRadio" runat="server" />
<asp:TextBox ID="periodSizeBox" runat="server" />
<asp:DropDownList ID="periodDropDown" runat="server" />
<asp:RadioButton ID="fixedDatesRadio" runat="server" />
<asp:DropDownList ID="startDay" runat="server" />
<asp:DropDownList ID="startMonth" runat="server" />
<asp:DropDownList ID="startYear" runat="server" />
<asp:DropDownList ID="startHour" runat="server" />
<gw:StyledLabel ID="slTimeSep1" runat="server" />
<asp:DropDownList ID="startMinute" runat="server" />
<asp:CustomValidator ID="validstartDate" runat="server" />
<asp:DropDownList ID="endDay" runat="server" />
<asp:DropDownList ID="endMonth" runat="server" />
<asp:DropDownList ID="endYear" runat="server" />
<asp:DropDownList ID="endHour" runat="server" />
<gw:StyledLabel ID="slTimeSep2" runat="server" />
<asp:DropDownList ID="endMinute" runat="server" />
<asp:CustomValidator ID="validendDate" runat="server" />
