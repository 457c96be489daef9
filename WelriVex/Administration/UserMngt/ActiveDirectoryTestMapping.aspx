<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_ActiveDirectoryTestMapping" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="FieldMapping" Src="~/FieldMapping.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="mStyledLabelCount" runat="server" />
<uc:FieldMapping ID="fieldMappings" runat="server" IsTestMode="true" IsDisplayMode="true" />
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="backButton" runat="server" Action="Event" Text="SDE_BACK" CausesValidation="false" OnClick="BackButtonClick" />
</gw:ButtonContainer>
<script type="text/javascript">
var customers = [<%= GetCustomerDataJson() %>][0] || [];
var currentCustomer = 0;
function ShowCustomer() {
    if (customers.length == 0) return;
    DisplayCustomer(customers[currentCustomer]);
    document.getElementById('<%= mStyledLabelCount.ClientID %>').innerText = (currentCustomer + 1) + " / " + customers.length;
}
function PreviousCustomer() { if (currentCustomer > 0) { currentCustomer--; ShowCustomer(); } }
function NextCustomer() { if (currentCustomer < customers.length - 1) { currentCustomer++; ShowCustomer(); } }
window.addEventListener("load", ShowCustomer);
</script>
</Content>
</uc:MasterPageAdmin>
</html>
