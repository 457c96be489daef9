<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.serverSpoolerDetail" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hid_log_index" runat="server" />
<gw:StyledLabel ID="label_one_of" runat="server" />
<asp:Label ID="label_type" runat="server" />
<gw:StyledLabel ID="label_date" runat="server" />
<gw:StyledLabel ID="label_source" runat="server" />
<gw:StyledLabel ID="label_category" runat="server" />
<gw:StyledLabel ID="label_event" runat="server" />
<gw:StyledLabel ID="label_user" runat="server" />
<gw:StyledLabel ID="label_computer" runat="server" />
<gw:StyledLabel ID="label_description" runat="server" />
<gw:StyledButton ID="but_left_arrow" runat="server" Text="&lt;" Action="Event" OnClick="but_left_arrow_click" />
<gw:StyledButton ID="but_right_arrow" runat="server" Text="&gt;" Action="Event" OnClick="but_right_arrow_click" />
<gw:StyledButton ID="btnBack" runat="server" Text="Back" Action="Event" OnClick="btnBack_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
