<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addServerBox" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Panel ID="messagePanel" runat="server" />
<gw:StyledLabel ID="displayMessage" runat="server" />
<asp:Panel ID="pleaseWaitPanel" runat="server" />
<gw:BoundBox ID="addServerBoxBoundbox" runat="server">
<gw:BoundBox_Body ID="Boundbox_body1" runat="server">
<asp:TextBox ID="txtManualComputersEntry" runat="server" />
<asp:CustomValidator ID="validManualComputerEntry" runat="server" />
<gw:StyledButton ID="imageButtonManualAdd" runat="server" Action="Event" />
<asp:DropDownList ID="ddlDomains" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDomains_SelectedIndexChanged" />
<gw:StyledButton ID="btnShowComputers" runat="server" Action="Event" OnClick="btnShowComputers_Click" />
<asp:ListBox ID="lstAvailableComputers" runat="server" />
<asp:CustomValidator ID="validAvailableComputers" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trAddAll" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<gw:StyledButton ID="imageButtonAvailableAdd" runat="server" Action="Event" Onclick="imageButtonAvailableAdd_onclick" />
<asp:CustomValidator ID="validButtonAvailableAdd" runat="server" />
<gw:StyledButton ID="imageButtonIncludedDelete" runat="server" Action="Event" Onclick="imageButtonIncludedDelete_onclick" />
<asp:Table runat="server"><asp:TableRow ID="trDeleteAll" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:ListBox ID="lstSelectedComputers" runat="server" />
<asp:CustomValidator ID="validSelectedComputers" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="Boundbox_foot1" runat="server">
<gw:BoundBox_Foot_Note ID="Boundbox_foot_note2" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledButton ID="imageButtonManual" runat="server" Action="Event" Onclick="imageButtonManual_onclick" />
<gw:StyledButton ID="imageButtonAvailableAddAll" runat="server" Action="Event" Onclick="imageButtonAvailableAddAll_onclick" />
<gw:StyledButton ID="imageButtonIncludedDeleteAll" runat="server" Action="Event" Onclick="imageButtonIncludedDeleteAll_onclick" />
