<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerView.CopyToGroups" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/Devices/CustomerView/MasterPage.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="m" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="trWarning" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledLabel ID="ncWarnLit" runat="server" />
<uc:twoListBoxJS ID="dataFieldsControl" runat="server" />
<gw:StyledButton ID="tbtnFinish" runat="server" Action="Event" OnClick="tbtnFinish_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
<asp:CustomValidator ID="validFinishButton" runat="server" />
</Content>
</uc:MasterPage>
</html>
