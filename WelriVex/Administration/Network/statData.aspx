<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.statData" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_statistics" Src="~/uc_config_statistics.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:uc_config_statistics ID="uc_config_statistics1" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:RadioButton ID="radio_retain_forever" runat="server" />
<asp:RadioButton ID="radio_retain_for" runat="server" />
<asp:TextBox ID="text_retain_interval" runat="server" />
<asp:CustomValidator ID="val_retain_interval" runat="server" />
<input type="hidden" id="hid_retain_interval" runat="server" />
<asp:DropDownList ID="sel_retain_interval_units" runat="server" />
<input type="hidden" id="hid_retain_interval_units" runat="server" />
<gw:StyledButton ID="btn_clear" runat="server" Action="Event" Onclick="btn_clear_onclick" />
<asp:RadioButton ID="radio_clear_all" runat="server" />
<asp:RadioButton ID="radio_clear_before" runat="server" />
<asp:DropDownList ID="sel_clear_day" runat="server" />
<input type="hidden" id="hid_clear_day" runat="server" />
<asp:DropDownList ID="sel_clear_month" runat="server" />
<input type="hidden" id="hid_clear_month" runat="server" />
<asp:DropDownList ID="sel_clear_year" runat="server" />
<input type="hidden" id="hid_clear_year" runat="server" />
<asp:CustomValidator ID="val_clear_date" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="manClearFootNote" runat="server" />
</gw:BoundBox>
</Content>
</uc:MasterPageAdmin>
</html>
