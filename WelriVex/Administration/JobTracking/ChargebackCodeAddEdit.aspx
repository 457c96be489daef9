<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_JobTracking_ChargebackCodeAddEdit" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="ChargebackDoesNotExistErrorRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<div id="DisconnectedModeContent" runat="server"></div>
<asp:TextBox ID="chargebackNameTextBox" runat="server" />
<asp:CustomValidator ID="validatorName" runat="server" />
<asp:TextBox ID="chargebackPinTextBox" runat="server" />
<asp:CustomValidator ID="validatorPIN" runat="server" />
<asp:TextBox ID="descriptionTextBox" runat="server" />
<asp:CustomValidator ID="validatorDescription" runat="server" />
<div id="ConnectedModeContent" runat="server"></div>
<asp:Table ID="tableChargebackCode" runat="server" />
<gw:StyledLabel ID="lblChargebackName" runat="server" />
<gw:StyledLabel ID="pinConnLabel" runat="server" />
<gw:StyledLabel ID="descriptionConnLabel" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
