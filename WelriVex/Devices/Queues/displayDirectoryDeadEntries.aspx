<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.displayDirectoryDeadEntries" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lblTopNote" runat="server" />
<gw:BoundBox ID="boxDeadEntries" runat="server">
  <gw:BoundBox_Head ID="boxHead" runat="server" />
  <gw:BoundBox_Body ID="boxBody" runat="server">
    <asp:Table ID="tblPanelRightData2" runat="server">
      <asp:TableRow ID="trNoDeadEntries" runat="server"><asp:TableCell><gw:StyledLabel ID="lblNoDeadEntries" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow ID="trDeadEntries" runat="server"><asp:TableCell>
        <asp:Repeater ID="repDeadEntries" runat="server">
          <ItemTemplate><div><%# Eval("ade_computerName") %> <%# Eval("ade_queueName") %></div></ItemTemplate>
        </asp:Repeater>
      </asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:StyledButton ID="btnBack" runat="server" Action="Event" Text="Back" OnClick="btnBack_Click" />
</Content>
</cww:MasterPageTitleMainFrame>
</html>
