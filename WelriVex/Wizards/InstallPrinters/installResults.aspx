<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.installResults" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server" ID="boxProgress">
  <gw:BoundBox_Body runat="server">
    <gw:ProgressIndicator ID="barProgress" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<asp:TextBox ID="selectedPrinterList" runat="server" style="display:none" />
<asp:Table runat="server" ID="tblResults">
  <asp:TableRow runat="server"><asp:TableCell runat="server">
    <gw:BoundBox runat="server">
      <gw:BoundBox_Head ID="headResults" runat="server" />
      <gw:BoundBox_Body runat="server">
        <asp:Table runat="server">
          <asp:TableRow runat="server">
            <asp:TableCell runat="server" ID="tcAddToGroup">
              <asp:DropDownList ID="selGroup" runat="server" />
            </asp:TableCell>
          </asp:TableRow>
        </asp:Table>
      </gw:BoundBox_Body>
      <gw:BoundBox_Foot runat="server" ID="footAddToGroup" />
    </gw:BoundBox>
  </asp:TableCell></asp:TableRow>
</asp:Table>
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="btnOK" runat="server" Action="Event" Text="SDE_OK" OnClick="btnOK_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
