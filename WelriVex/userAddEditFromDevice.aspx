<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AdminJobTrackingUserAddEdit" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:Table runat="server"><asp:TableRow ID="UserDoesNotExistErrorRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="ChargebackAssignmentErrorRow" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:BoundBox ID="BoundBoxUserDetailsEditable" runat="server" />
<asp:CheckBox ID="userAccountEnabledCheckbox" runat="server" />
<asp:CustomValidator ID="validatorFirstName" runat="server" />
<asp:TextBox ID="userFirstNameTextBox" runat="server" />
<asp:CustomValidator ID="validatorLastName" runat="server" />
<asp:TextBox ID="userLastNameTextBox" runat="server" />
<asp:CustomValidator ID="validatorNetworkUserName" runat="server" />
<asp:TextBox ID="userNetworkUserNameTextBox" runat="server" />
<asp:CustomValidator ID="validatorUserID" runat="server" />
<asp:TextBox ID="userIDTextBox" runat="server" />
<asp:CustomValidator ID="validatorEmailAddress" runat="server" />
<asp:TextBox ID="userEmailTextBox" runat="server" />
<asp:TextBox ID="userFileStoreTextBox" runat="server" />
<gw:StyledLabel ID="chargebackUsageReadOnlyMsg" runat="server" />
<asp:RadioButton ID="chargebackUsageAll" runat="server" />
<asp:RadioButton ID="chargebackUsageRestrict" runat="server" />
<gw:BoundBox ID="BoundBoxUserDetailsReadOnly" runat="server" />
<gw:StyledLabel ID="StyledLabelEnabled" runat="server" />
<gw:StyledLabel ID="StyledLabelFirstName" runat="server" />
<gw:StyledLabel ID="StyledLabelLastName" runat="server" />
<gw:StyledLabel ID="StyledLabelNetworkUserName" runat="server" />
<gw:StyledLabel ID="StyledLabelAccountingUserName" runat="server" />
<gw:StyledLabel ID="StyledLabelAccountingEmailAddress" runat="server" />
<gw:StyledLabel ID="StyledLabelAccountingFileStore" runat="server" />
<gw:StyledLabel ID="StyledLabelChargebackUsage" runat="server" />
<gw:BoundBox ID="chargebackEditPanel" runat="server" />
<gw:ActionBox ID="chargebackActionBox" runat="server">
<gw:ActionBox_Head ID="ActionBox_Head1" runat="server" />
<gw:ActionBox_Body ID="ActionBox_Body1" runat="server">
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column1" runat="server">
<gw:ActionBox_Action ID="actAddChargebacks" runat="server" />
</gw:ActionBox_Body_Column>
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column2" runat="server">
<gw:ActionBox_Action ID="actRemoveChargebacks" runat="server" />
</gw:ActionBox_Body_Column>
</gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="noChargebackSelectedForDelete" runat="server" />
<uc:TableControl ID="chargebackCodesTable" runat="server" Mode="ChargebackCodes" />
<gw:StyledButton ID="backButton" runat="server" Action="Event" />
</Content>
</uc:MasterPageAdmin>
</html>
