<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.statDataClear" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<input type="hidden" id="hid_clear" runat="server" />
<input type="hidden" id="hid_day" runat="server" />
<input type="hidden" id="hid_month" runat="server" />
<input type="hidden" id="hid_year" runat="server" />
</Content>
</cww:MasterPageAdmin>
</html>
