<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_Customers" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Administration_UserMngt_Customers</title></head>
<body>
<form id="form1" runat="server">
<gw:ActionBox ID="usersActionBox" runat="server">
<gw:ActionBox_Head ID="ActionBox_Head1" runat="server" />
<gw:ActionBox_Body ID="ActionBox_Body1" runat="server">
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column1" runat="server">
<gw:ActionBox_Action ID="actNewUser" runat="server" />
<gw:ActionBox_Action ID="actDeleteUsers" runat="server" />
</gw:ActionBox_Body_Column>
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column2" runat="server">
<gw:ActionBox_Action ID="actImportUsers" runat="server" />
<gw:ActionBox_Action ID="actExportUsers" runat="server" />
</gw:ActionBox_Body_Column>
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column3" runat="server">
<gw:ActionBox_Action ID="ChargebackBulkInsert" runat="server" />
<gw:ActionBox_Action ID="ChargebackBulkRemove" runat="server" />
</gw:ActionBox_Body_Column>
</gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="actDeleteUsersValidator" runat="server" />
<asp:CustomValidator ID="actSetAvailabilityValidator" runat="server" />
<asp:CustomValidator ID="actChargeBackInsert" runat="server" />
<asp:CustomValidator ID="actChargeBackRemove" runat="server" />
<uc:TableControl ID="userTableControl" runat="server" Mode="DBAUsers" />
<gw:StyledLabel ID="noteAsterix" runat="server" />
<gw:StyledButton ID="SyncCustomers" runat="server" Action="Event" OnClick="SyncCustomers_Click" />
</form>
</body>
</html>
