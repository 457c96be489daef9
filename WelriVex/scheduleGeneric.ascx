<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.scheduleGeneric" %>
<asp:RadioButton ID="radNever" runat="server" GroupName="grpSchedule" AutoPostBack="true" OnCheckedChanged="scheduled_find_checkbox_checkedchanged" />
<asp:RadioButton ID="radEvery" runat="server" GroupName="grpSchedule" AutoPostBack="true" OnCheckedChanged="scheduled_find_checkbox_checkedchanged" />
<asp:TextBox ID="interval_textbox" runat="server" />
<asp:CustomValidator ID="invalidInterval" runat="server" />
<asp:DropDownList ID="frequency_dropdown" runat="server" />
<asp:DropDownList ID="day_dropdown" runat="server" />
<asp:DropDownList ID="month_dropdown" runat="server" />
<asp:DropDownList ID="year_dropdown" runat="server" />
<asp:DropDownList ID="hour_dropdown" runat="server" />
<asp:DropDownList ID="minute_dropdown" runat="server" />
<asp:CustomValidator ID="invalidTime" runat="server" />
