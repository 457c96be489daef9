<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_EnergySaveSchedCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<table>
  <tr id="_HeaderRow" runat="server"><td></td></tr>
  <tr>
    <td><gw:StyledLabel ID="_LblDayOfWeek" runat="server" /></td>
    <td><cc:CWWDropDownList ID="_DdSchedBased" runat="server" /></td>
    <td><cc:CWWDropDownList ID="_DdWarmUp" runat="server" /></td>
    <td><cc:CWWDropDownList ID="_DdEnergy" runat="server" /></td>
  </tr>
</table>
