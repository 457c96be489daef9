<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.VELVELIN.CopyCustomerGroup" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server" ID="Boundbox1">
  <gw:BoundBox_Head ID="BoundBox_Head1" runat="server" />
  <gw:BoundBox_Body runat="server" ID="BoundBox_Body1">
    <asp:Table runat="server" ID="Table2">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server">
          <asp:Table runat="server">
            <asp:TableRow runat="server">
              <asp:TableCell runat="server" ID="TableCell2">
                <gw:StyledLabel ID="StyledLabelNewName" runat="server" />
                <asp:TextBox ID="textBoxName" runat="server" />
                <asp:CustomValidator ID="invalidName" runat="server" />
              </asp:TableCell>
            </asp:TableRow>
          </asp:Table>
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
    <gw:ButtonContainer runat="server" ID="ButtonContainer1">
      <gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
    </gw:ButtonContainer>
  </gw:BoundBox_Body>
</gw:BoundBox>
</Content>
</cww:MasterPageAdmin>
</html>
