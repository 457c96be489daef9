<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_SchedulerCtrl" %>
<asp:RadioButton ID="_RdoRunNow" runat="server" />
<asp:RadioButton ID="_RdoRunAt" runat="server" />
<asp:TextBox ID="_TxtStartTime" runat="server" />
<asp:DropDownList ID="_DdIntervalType" runat="server" />
<asp:TextBox ID="_TxtInterval" runat="server" />
<asp:CheckBox ID="_ChkOnDiscover" runat="server" />
<asp:CustomValidator ID="_DateValidator" runat="server" />
