<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.importGroups" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="importFileSection" runat="server" />
<asp:CustomValidator ID="filenameValidator" runat="server" />
<asp:FileUpload ID="filenameSelector1" runat="server" />
<gw:ButtonContainer ID="Buttons" runat="server" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" OnClick="btnCancel_Click" />
<gw:BoundBox ID="resultsSection" runat="server" />
<gw:StyledButton ID="btnViewErrors" runat="server" Action="Event" />
<gw:StyledLabel ID="resultsStatus" runat="server" />
<gw:ProgressIndicator ID="progressIndicator" runat="server" />
<gw:StyledLabel ID="resultsFilename" runat="server" />
<gw:StyledLabel ID="AddedLabel" runat="server" />
<gw:StyledLabel ID="resultsUsersAdded" runat="server" />
<gw:StyledLabel ID="UpdatedLabel" runat="server" />
<gw:StyledLabel ID="resultsUsersUpdated" runat="server" />
<gw:StyledLabel ID="resultsErrors" runat="server" />
<gw:StyledButton ID="btnImportGroups" runat="server" Action="Event" OnClick="btnImportGroups_Click" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
