<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminAppEventLogDetail" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hid_log_index" runat="server" />
<gw:StyledLabel ID="label_one_of" runat="server" />
<asp:Label ID="label_type" runat="server" />
<asp:Label ID="label_date" runat="server" />
<asp:Label ID="label_source" runat="server" />
<asp:Label ID="label_category" runat="server" />
<asp:Label ID="label_event" runat="server" />
<asp:Label ID="label_user" runat="server" />
<asp:Label ID="label_computer" runat="server" />
<asp:Label ID="label_description" runat="server" />
<gw:StyledButton ID="but_left_arrow" runat="server" Text="&lt;" Action="Event" OnClick="but_left_arrow_click" />
<gw:StyledButton ID="but_right_arrow" runat="server" Text="&gt;" Action="Event" OnClick="but_right_arrow_click" />
<gw:StyledButton ID="btnBack" runat="server" Text="Back" Action="Event" OnClick="btnBack_Click" />
</Content>
</cww:MasterPageAdmin>
</html>
