<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.IPDomainScanConfig" %>
<%@ Register TagPrefix="uc" TagName="MasterDiscoveryEdit" Src="~/MasterDiscoveryEdit.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterDiscoveryEdit ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="boxDomains" runat="server">
<gw:BoundBox_Body ID="boxDomainsBody" runat="server">
<asp:TextBox ID="txtManualDomainEntry" runat="server" />
<asp:CustomValidator ID="validManualDomainEntry" runat="server" />
<gw:StyledButton ID="imageButtonManual" runat="server" Action="Event" OnClick="imageButtonManual_onclick" />
<asp:CustomValidator ID="validButtonManual" runat="server" />
<asp:ListBox ID="lstIncludedDomains" runat="server" />
<asp:CustomValidator ID="validIncludedDomains" runat="server" />
<asp:ListBox ID="lstAvailableDomains" runat="server" />
<asp:CustomValidator ID="validAvailableDomains" runat="server" />
<gw:StyledButton ID="imageButtonAvailableAdd" runat="server" Action="Event" OnClick="imageButtonAvailableAdd_onclick" />
<asp:CustomValidator ID="validButtonAvailableAdd" runat="server" />
<gw:StyledButton ID="imageButtonAvailableDelete" runat="server" Action="Event" OnClick="imageButtonAvailableDelete_onclick" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxDeleteMessage" runat="server" Visible="false">
<gw:BoundBox_Body ID="boxDeleteMessageBody" runat="server">
<gw:StyledLabel ID="labelDeleteMessage1" runat="server" />
<gw:StyledLabel ID="labelDeleteMessage2" runat="server" />
<gw:StyledLabel ID="labelDeleteMessage3" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="deleteButtons" runat="server" Visible="false">
<gw:StyledButton ID="btnConfirmDelete" runat="server" Action="Event" OnClick="btnConfirmDelete_Click" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" CausesValidation="false" OnClick="btnConfirmCancel_Click" />
</gw:ButtonContainer>
<input type="hidden" id="saveValue" runat="server" value="F" />
</Content>
</uc:MasterDiscoveryEdit>
</html>
