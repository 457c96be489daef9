<%@ Page Language="C#" AutoEventWireup="true" Inherits="Administration_ChargebackCodesImport" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>Administration_ChargebackCodesImport</title></head>
<body>
<form id="form1" runat="server">
<gw:BoundBox ID="importFileSection" runat="server" />
<asp:CustomValidator ID="filenameValidator" runat="server" />
<asp:FileUpload ID="filenameSelector" runat="server" />
<asp:CheckBox ID="createCustomersCheckbox" runat="server" />
<asp:CheckBox ID="updateCustomersCheckbox" runat="server" />
<gw:ButtonContainer ID="Buttons" runat="server" />
<gw:StyledButton ID="btnImport" runat="server" Action="Event" OnClick="btnImport_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:BoundBox ID="resultsSection" runat="server" />
<gw:StyledButton ID="btnViewErrors" runat="server" Action="Event" />
<gw:StyledLabel ID="resultsStatus" runat="server" />
<gw:ProgressIndicator ID="progressIndicator" runat="server" />
<gw:StyledLabel ID="resultsFilename" runat="server" />
<gw:StyledLabel ID="resultsUsersAdded" runat="server" />
<gw:StyledLabel ID="resultsUsersUpdated" runat="server" />
<gw:StyledLabel ID="resultsErrors" runat="server" />
</form>
</body>
</html>
