<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.AsyncProgress" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="headMain" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:Table runat="server">
<asp:TableRow ID="taskStartDateRow" runat="server"><asp:TableCell><gw:StyledLabel ID="curTaskStartLabel" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="taskEndDateRow" runat="server" Visible="false"><asp:TableCell><gw:StyledLabel ID="curTaskEndLabel" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="currentProgressRow" runat="server"><asp:TableCell><gw:ProgressIndicator ID="barProgress" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="currentDevicesCompleteRow" runat="server" Visible="false"><asp:TableCell><gw:StyledLabel ID="currentTotalLabel" runat="server" /></asp:TableCell><asp:TableCell><gw:StyledLabel ID="slCurTotalValues" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="taskStatusRow" runat="server" Visible="false"><asp:TableCell><gw:StyledLabel ID="taskStatusLabel" runat="server" /></asp:TableCell></asp:TableRow>
<asp:TableRow ID="debugTableRow" runat="server" Visible="false"><asp:TableCell><asp:DataGrid ID="tblTask" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="bcStop" runat="server">
<gw:StyledButton ID="btnStopTask" runat="server" Action="Event" Text="SDE_STOP" OnClick="Stop_Task" />
</gw:ButtonContainer>
