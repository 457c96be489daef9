<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.manageQueueNT" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPage" Src="~/MasterPage.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPage ID="MasterPage" runat="server">
<Content>
<asp:ValidationSummary ID="validSummary2" runat="server" />
<asp:CustomValidator ID="noJobInformation" runat="server" />
<gw:BoundBox ID="Boundbox1" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" Text="SDE_QUEUE_INFORMATION" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <asp:Table ID="Table1" runat="server">
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_QUEUE_NAME</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="queueNameLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_SERVER_NAME</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="serverNameLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_SHARED</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="queueSharedLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_SHARE_NAME</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="shareNameLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_STATUS</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="queueStatusLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_LOCATION</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="queueLocationLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_DRIVER_NAME</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="driverNameLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_PORT_NAME</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="portNameLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_PORT_TYPE</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="portTypeLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_PORT_MONITOR</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="portMonitorNameLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_NETWORK_ADDRESS</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="portNetworkAddressLabel" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow runat="server"><asp:TableCell runat="server">SDE_IP_ADDRESS</asp:TableCell><asp:TableCell runat="server"><asp:Label ID="portIPAddressLabel" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="Boundbox2" runat="server">
  <gw:BoundBox_Head ID="boxHead" runat="server" Text="SDE_DOCUMENTS" />
  <gw:BoundBox_Body ID="Boundbox_body2" runat="server">
    <asp:Table ID="noDocumentTable" runat="server"><asp:TableRow runat="server"><asp:TableCell runat="server">SDE_NO_DOCUMENTS</asp:TableCell></asp:TableRow></asp:Table>
    <asp:Repeater ID="jobRepeater" runat="server"><ItemTemplate>
      <%# DataBinder.Eval(Container.DataItem, "docName") %> <%# DataBinder.Eval(Container.DataItem, "jobStatus") %> <%# DataBinder.Eval(Container.DataItem, "jobOwner") %> <%# DataBinder.Eval(Container.DataItem, "jobSize") %> <%# DataBinder.Eval(Container.DataItem, "submittedTime") %><br />
    </ItemTemplate></asp:Repeater>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="Boundbox_foot1" runat="server" />
</gw:BoundBox>
<gw:ButtonContainer ID="buttonContainer" runat="server">
  <gw:StyledButton ID="btnRefresh" runat="server" Action="Event" Text="SDE_REFRESH" CommandName="refresh" OnCommand="queueOperation" />
  <gw:StyledButton ID="btnStartQueue" runat="server" Action="Event" Text="SDE_START_QUEUE" CommandName="startQueue" OnCommand="queueOperation" />
  <gw:StyledButton ID="btnStopQueue" runat="server" Action="Event" Text="SDE_STOP_QUEUE" CommandName="stopQueue" OnCommand="queueOperation" />
  <gw:StyledButton ID="btnFlushQueue" runat="server" Action="Event" Text="SDE_FLUSH_QUEUE" CommandName="flushQueue" OnCommand="queueOperation" />
</gw:ButtonContainer>
</Content>
</cww:MasterPage>
</html>
