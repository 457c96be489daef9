<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_eSolutions_eSolutionsCtrl" %>
<%@ Register TagPrefix="uc" TagName="uc_MarkersDisplay" Src="~/uc_MarkersDisplay.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxAMR" runat="server">
<gw:BoundBox_Body runat="server">
<asp:Table ID="table_SSUnsupportedSection" runat="server" Visible="false">
  <asp:TableRow><asp:TableCell><asp:Image ID="imageSSUnsupported" runat="server" /><gw:StyledLabel ID="lblSSUnsupportedMessage" runat="server" /></asp:TableCell></asp:TableRow>
</asp:Table>
<asp:Table ID="table_SSSection" runat="server">
  <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblSSGroupMember" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell><asp:Image ID="SSRegImage" runat="server" /><gw:StyledLabel ID="SSRegLabel" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow ID="trAMREnabled" runat="server"><asp:TableCell /></asp:TableRow>
  <asp:TableRow ID="trASREnabled" runat="server"><asp:TableCell /></asp:TableRow>
  <asp:TableRow ID="trRMRDEnabled" runat="server"><asp:TableCell /></asp:TableRow>
  <asp:TableRow><asp:TableCell><gw:StyledLabel ID="SSExternalReferenceLabel" runat="server" /></asp:TableCell></asp:TableRow>
  <asp:TableRow><asp:TableCell>
      <asp:Table ID="table_AMREnabledOverview" runat="server">
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRMetersLastReadLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRMetersRequestedDateLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRMetersLastAttempt" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRMetersLastSent" runat="server" /></asp:TableCell></asp:TableRow>
      </asp:Table>
      <asp:Table ID="table_AMREnabledSent" runat="server">
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRTotalSentLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRBlackSentLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRColorSentLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRLargeBlackCount" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblAMRLargeColorCount" runat="server" /></asp:TableCell></asp:TableRow>
      </asp:Table>
      <asp:Table ID="table_ASREnabledOverview" runat="server">
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblASRMetersLastReadLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelSuppliesLastRead" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelSuppliesCollectionInterval" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelSuppliesPublishInterval" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelSuppliesLastAttempt" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelSuppliesLastSent" runat="server" /></asp:TableCell></asp:TableRow>
      </asp:Table>
      <asp:Table ID="table_ASREnabledSent" runat="server">
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblASRTotalSentLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblASRBlackSentLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblASRColorSentLabel" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblASRLargeBlackCount" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="lblASRLargeColorCount" runat="server" /></asp:TableCell></asp:TableRow>
      </asp:Table>
      <asp:Table ID="table_MarkersDisplay" runat="server">
        <asp:TableRow><asp:TableCell><uc:uc_MarkersDisplay ID="uc_MarkersDisplay1" runat="server" /></asp:TableCell></asp:TableRow>
      </asp:Table>
      <asp:Table ID="table_RMRDEnabledOverview" runat="server">
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelRMRDPublishInterval" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelRMRDLastAttempt" runat="server" /></asp:TableCell></asp:TableRow>
        <asp:TableRow><asp:TableCell><gw:StyledLabel ID="labelRMRDLastSent" runat="server" /></asp:TableCell></asp:TableRow>
      </asp:Table>
  </asp:TableCell></asp:TableRow>
</asp:Table>
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="bbFootSSNote" runat="server">
<gw:BoundBox_Foot_Note ID="noteSS" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
