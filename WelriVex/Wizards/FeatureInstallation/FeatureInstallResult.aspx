<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.FeatureInstallResult" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<script type="text/javascript">
function refresh() { document.forms[0].submit(); }
function onclick_Back(url) { window.location.href = url; }
</script>
<asp:TextBox ID="startIDClient" runat="server" style="display:none" />
<gw:BoundBox ID="boxProgressBar" runat="server">
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server"><gw:ProgressIndicator ID="barProgress" runat="server" /></gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxResults" runat="server">
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <asp:Repeater ID="resultRepeater" runat="server">
      <ItemTemplate><div><%# Eval("ipAddress") %> <%# Eval("status") %></div></ItemTemplate>
    </asp:Repeater>
  </gw:BoundBox_Body>
</gw:BoundBox>
<asp:Table ID="tblButton" runat="server"><asp:TableRow><asp:TableCell>
  <gw:StyledButton ID="btnBack" runat="server" Action="JavaScript" Text="Back" />
</asp:TableCell></asp:TableRow></asp:Table>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
