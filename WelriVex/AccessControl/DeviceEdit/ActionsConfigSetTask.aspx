<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.ActionsConfigSetTask" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="BoundBox1" runat="server"><gw:BoundBox_Head ID="BoundBox_Head1" runat="server" /><gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:Table runat="server"><asp:TableRow ID="trDeleteWarning" runat="server"><asp:TableCell runat="server"><gw:StyledLabel ID="lbl_WarningMessage" runat="server" /></asp:TableCell></asp:TableRow></asp:Table>
</gw:BoundBox_Body></gw:BoundBox>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="BtnConfirm" runat="server" Action="Event" Text="SDE_OK" OnClick="BtnConfirm_Click" />
<gw:StyledButton ID="BtnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="tbtnCancel_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageDevices>
</html>
