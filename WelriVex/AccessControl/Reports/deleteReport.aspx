<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.deleteReport" %>
<!DOCTYPE html>
<html>
<head><title>deleteReport</title></head>
<body>
<form id="form1" runat="server">
<asp:CustomValidator ID="deleteError" runat="server" />
<asp:Button ID="btnConfirm" runat="server" OnClick="btnConfirm_Click" />
<asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</form>
</body>
</html>
