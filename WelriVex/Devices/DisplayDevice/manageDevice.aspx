<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.manageDevice" %>
<%@ Register TagPrefix="cww" TagName="MasterPage" Src="~/MasterPage.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPage ID="MasterPage" runat="server">
<Content>
<asp:Table ID="noWebServer" runat="server" Visible="false">
  <asp:TableRow><asp:TableCell>This device has no web server.</asp:TableCell></asp:TableRow>
</asp:Table>
</Content>
</cww:MasterPage>
</html>
