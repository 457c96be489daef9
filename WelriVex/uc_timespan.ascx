<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.uc_timespan" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<input type="hidden" id="hid_SecondsMin" runat="server" />
<input type="hidden" id="hid_SecondsMax" runat="server" />
<input type="hidden" id="hid_MinutesMin" runat="server" />
<input type="hidden" id="hid_MinutesMax" runat="server" />
<input type="hidden" id="hid_HoursMin" runat="server" />
<input type="hidden" id="hid_HoursMax" runat="server" />
<input type="hidden" id="hid_DaysMin" runat="server" />
<input type="hidden" id="hid_DaysMax" runat="server" />
<input type="hidden" id="hid_WeeksMin" runat="server" />
<input type="hidden" id="hid_WeeksMax" runat="server" />
<input type="hidden" id="hid_MonthsMin" runat="server" />
<input type="hidden" id="hid_MonthsMax" runat="server" />
<input type="hidden" id="hid_YearsMin" runat="server" />
<input type="hidden" id="hid_YearsMax" runat="server" />
<gw:StyledLabel ID="lbl_Label" runat="server" />
<asp:TextBox ID="txt_Value" runat="server" />
<asp:CustomValidator ID="val_Validator" runat="server" />
<asp:DropDownList ID="ddl_Units" runat="server" />
