<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterCloneAddFile" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<gw:BoundBox runat="server">
  <gw:BoundBox_Body runat="server">
    <asp:Table runat="server">
      <asp:TableRow ID="exactModelRow" runat="server">
        <asp:TableCell><gw:StyledLabel ID="lbl_Model" runat="server" /></asp:TableCell>
        <asp:TableCell><asp:DropDownList ID="drp_ExactModel" runat="server" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="viewCloneFile" runat="server">
        <asp:TableCell><gw:StyledLabel ID="lbl_CloneFiles" runat="server" /></asp:TableCell>
        <asp:TableCell><gw:StyledLabel ID="lbl_CurrentFile" runat="server" /><gw:StyledLabel ID="lbl_DummyCurrentFile" runat="server" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="newCloneFile" runat="server">
        <asp:TableCell />
        <asp:TableCell><asp:FileUpload ID="cloneFile" runat="server" /><asp:CustomValidator ID="noNewFile" runat="server" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow runat="server">
        <asp:TableCell><gw:StyledLabel ID="lbl_Attachment" runat="server" /></asp:TableCell>
        <asp:TableCell><gw:StyledLabel ID="lbl_CurrentAttachment" runat="server" /><gw:StyledLabel ID="lbl_NewAttachment" runat="server" /><asp:FileUpload ID="attachment" runat="server" /><asp:CustomValidator ID="noAttachment" runat="server" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="DescriptionView" runat="server">
        <asp:TableCell><gw:StyledLabel ID="lbl_Description" runat="server" /></asp:TableCell>
        <asp:TableCell><gw:StyledLabel ID="lbl_CurrentDescription" runat="server" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="description" runat="server">
        <asp:TableCell />
        <asp:TableCell><asp:TextBox ID="txt_Description" runat="server" TextMode="MultiLine" /><asp:CustomValidator ID="validComment" runat="server" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="userNameRow" runat="server">
        <asp:TableCell><gw:StyledLabel ID="lbl_User" runat="server" /></asp:TableCell>
        <asp:TableCell><gw:StyledButton ID="userName" runat="server" Action="None" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="updateDateRow" runat="server">
        <asp:TableCell />
        <asp:TableCell><gw:StyledButton ID="updateDate" runat="server" Action="None" /></asp:TableCell>
      </asp:TableRow>
      <asp:TableRow ID="deleted" runat="server" Visible="false">
        <asp:TableCell />
        <asp:TableCell><gw:StyledButton ID="deletedCheck" runat="server" Action="None" /></asp:TableCell>
      </asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
  <gw:BoundBox_Foot ID="noteBoundBox" runat="server">
    <gw:BoundBox_Foot_Note ID="DirectoryPermission" runat="server" />
  </gw:BoundBox_Foot>
</gw:BoundBox>
<asp:Table runat="server">
  <asp:TableRow ID="SaveCancel" runat="server"><asp:TableCell>
    <gw:ButtonContainer runat="server">
      <gw:StyledButton ID="btn_Save" runat="server" Action="Event" Text="SDE_SAVE" OnClick="btnSave_Click" />
      <gw:StyledButton ID="btn_Cancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="btnCancel_Click" />
    </gw:ButtonContainer>
  </asp:TableCell></asp:TableRow>
  <asp:TableRow ID="Back" runat="server"><asp:TableCell>
    <gw:ButtonContainer runat="server">
      <gw:StyledButton ID="btn_Back" runat="server" Action="Event" Text="SDE_BACK" CausesValidation="false" OnClick="btnBack_Click" />
    </gw:ButtonContainer>
  </asp:TableCell></asp:TableRow>
</asp:Table>
</Content>
</uc:MasterPageTitleMainFrame>
</html>
