<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_GroupConfiguration" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<!DOCTYPE html>
<html>
<head><title>Administration_UserMngt_GroupConfiguration</title></head>
<body>
<form id="form1" runat="server">
<asp:CustomValidator ID="noneSelectedForCopy" runat="server" />
<asp:CustomValidator ID="noneSelectedForEdit" runat="server" />
<asp:CustomValidator ID="noneSelectedForDelete" runat="server" />
<uc:TableControl ID="tableControlCustomerGroup" runat="server" Mode="CustomerGroups" />
</form>
</body>
</html>
