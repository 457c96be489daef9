<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addDirectory2" %>
<%@ Register TagPrefix="uc" TagName="uc_UserCredentials" Src="~/uc_UserCredentials.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="displayMessage" runat="server" />
<uc:uc_UserCredentials ID="m_userCredentials" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table ID="tblAddDirectory" runat="server" />
<asp:CustomValidator ID="validIncludedDirectories" runat="server" />
<asp:TextBox ID="txtManualDirectoryEntry" runat="server" />
<asp:CustomValidator ID="validManualDirectoryEntry" runat="server" />
<gw:StyledButton ID="imageButtonManual" runat="server" Action="Event" Onclick="imageButtonManual_onclick" />
<asp:ListBox ID="lstIncludedDirectories" runat="server" />
<asp:CustomValidator ID="validAvailableDirectories" runat="server" />
<asp:ListBox ID="lstAvailableDirectories" runat="server" />
<gw:StyledButton ID="imageButtonAvailableAdd" runat="server" Action="Event" Onclick="imageButtonAvailableAdd_onclick" />
<gw:StyledButton ID="imageButtonIncludedDelete" runat="server" Action="Event" Onclick="imageButtonIncludedDelete_onclick" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="note_ADQueryInProgressNote" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" OnClick="btnBack_Click" />
<asp:Table ID="tblDeleteDirectory" runat="server" />
<gw:StyledLabel ID="labelDeleteMessage1" runat="server" />
<gw:StyledButton ID="btnConfirmDelete" runat="server" Action="Event" OnClick="btnConfirmDelete_Click" />
<gw:StyledButton ID="btnConfirmCancel" runat="server" Action="Event" OnClick="btnConfirmCancel_Click" />
</Content>
</uc:MasterPageDevices>
</html>
