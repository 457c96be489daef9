<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.selectGroup" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Label ID="pageLink" runat="server" />
<asp:Label ID="pageQueryString" runat="server" />
<gw:StyledLabel ID="pageInfo" runat="server" />
<gw:BoundBox runat="server">
  <gw:BoundBox_Head ID="bbHead" runat="server" />
  <gw:BoundBox_Body runat="server">
    <asp:Table runat="server">
      <asp:TableRow runat="server">
        <asp:TableCell runat="server" ID="tdRadioGroup">
          <asp:RadioButton ID="radioGroup" runat="server" GroupName="grpSource" Checked="true" />
          <asp:DropDownList ID="groupID" runat="server" />
          <asp:CustomValidator ID="noPrinterError" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server" ID="trFile">
        <asp:TableCell runat="server">
          <asp:RadioButton ID="radioFile" runat="server" GroupName="grpSource" />
          <asp:FileUpload ID="inputFile" runat="server" />
          <asp:CustomValidator ID="validFile" runat="server" />
        </asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot runat="server" ID="footer">
  </gw:BoundBox_Foot>
</gw:BoundBox>
<gw:StyledLabel ID="slComment" runat="server" />
<gw:ButtonContainer runat="server">
  <gw:StyledButton ID="continueButton" runat="server" Action="Event" Text="SDE_CONTINUE" OnClick="btnContinue_Click" />
  <gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageTitleMainFrame>
</html>
