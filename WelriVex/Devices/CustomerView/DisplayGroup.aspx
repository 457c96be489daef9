<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.DisplayGroup" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="m" runat="server">
<Content>
<asp:Table ID="tblError" runat="server" />
<gw:StyledLabel ID="labelMessage" runat="server" />
<uc:uc_actions_generic ID="uc_actions1" runat="server" />
<asp:Label ID="selectedPrinterList" runat="server" />
<uc:TableControl ID="printerList" runat="server" Mode="ManagedPrinters" />
</Content>
</uc:MasterPage>
</html>
