<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.AdminJobTrackingUsersImport" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="ChargebackFormat" Src="~/ChargebackFormat.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="importFileSection" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<asp:CustomValidator ID="filenameValidator" runat="server" />
<asp:FileUpload ID="filenameSelector1" runat="server" />
<asp:CheckBox ID="createCustomersCheckbox" runat="server" />
<asp:CheckBox ID="updateCustomersCheckbox" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<uc:ChargebackFormat ID="chargebackFormat" runat="server" />
<gw:ButtonContainer ID="Buttons" runat="server">
<gw:StyledButton ID="btnValidateOnly" runat="server" Action="Event" Text="SDE_VALIDATE_FILE" OnClick="btnValidateOnly_Click" />
<gw:StyledButton ID="btnImport" runat="server" Action="Event" Text="SDE_IMPORT" OnClick="btnImport_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
<gw:BoundBox ID="resultsSection" runat="server" Visible="false">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server">
<gw:StyledButton ID="btnViewErrors" runat="server" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<gw:StyledLabel ID="resultsStatus" runat="server" />
<gw:ProgressIndicator ID="progressIndicator" runat="server" />
<gw:StyledLabel ID="resultsFilename" runat="server" />
<gw:StyledLabel ID="resultAddLabel" runat="server" />
<gw:StyledLabel ID="resultsUsersAdded" runat="server" />
<gw:StyledLabel ID="resultUpdateLabel" runat="server" />
<gw:StyledLabel ID="resultsUsersUpdated" runat="server" />
<gw:StyledLabel ID="resultsErrors" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot2" runat="server">
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="StyledButton2" runat="server" Action="Event" Text="SDE_BACK" OnClick="btnBack_Click" />
</gw:ButtonContainer>
</gw:BoundBox_Foot>
</gw:BoundBox>
</Content>
</cww:MasterPageAdmin>
</html>
