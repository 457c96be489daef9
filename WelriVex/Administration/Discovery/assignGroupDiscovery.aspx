<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.assignGroupDiscovery" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="assignGroupFileSection" runat="server">
<gw:BoundBox_Body runat="server">
<asp:FileUpload ID="importFile" runat="server" />
<asp:CustomValidator ID="importFileValidator" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxProgress" runat="server">
<gw:BoundBox_Body runat="server">
<asp:Image ID="displayImage" runat="server" />
<gw:StyledLabel ID="displayLabel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="resultsSection" runat="server">
<gw:BoundBox_Body runat="server" />
</gw:BoundBox>
<gw:ButtonContainer ID="Buttons" runat="server">
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_IMPORT" OnClick="import_button_click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancel_button_click" />
</gw:ButtonContainer>
<gw:ButtonContainer ID="ButtonContainer1" runat="server" Visible="false">
<gw:StyledButton ID="StyledButton2" runat="server" Action="Event" Text="SDE_OK" CausesValidation="false" OnClick="cancel_button_click" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
