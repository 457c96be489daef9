<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_CustomerView_TShootDetail" %>
<%@ Register TagPrefix="cv" TagName="MasterPage" Src="MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="TShootDetailCtrl" Src="~/Devices/CustomerView/TShootDetailCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cv:MasterPage ID="m" runat="server">
<Content>
<uc:TShootDetailCtrl ID="TroubleShootDetailCtrl1" runat="server" />
</Content>
</cv:MasterPage>
</html>
