<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_FeatureCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxGeneralPrintSettings" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head2" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body2" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdDeviceStartupPage" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdRestrictConfig" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdBannerSheet" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_BannerSheetPrinterDriverOverride" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdBannerSheetType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPrintErrorSheets" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdOrientation" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCollate" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdSides" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCopyPresetScreen" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdCopyOutputColor" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTwoSidedCopy" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdInputTray" runat="server" ControlType="DropDownList" />
    <gw:StyledImage ID="_ImgInputBinTip" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdOutputBin" runat="server" ControlType="DropDownList" />
    <gw:StyledImage ID="_ImgOutputBinTip" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdOutputSpeedOptized" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdWalkupPathService" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdWalkUpPathApplication" runat="server" ControlType="DropDownList" />
    <asp:HiddenField ID="_HidWalkUpPathApplication" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdWhenOriginalsAreDetected" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPclBlankPageSuppression" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdXPSPrintMode" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperFeedEdge" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPSPrintMode" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdScalePSPCL" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPDFScaleImage" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="txtPDFCustomScaleSize" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdPDFCenter" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPDFSmartRotate" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTiffJpgScaleImage" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="txtTiffJpgCustomScaleSize" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdTiffJpgCenter" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdTiffJpgSmartRotate" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdInterruptPrinting" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdAllowPrintAround" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdAllowPrintAroundAlternate" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_CtrlJobHeld" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_DeleteHeldJobsAfterTable" runat="server">
      <asp:TableRow><asp:TableCell><cc:ConfigSetItemCtrl ID="txtDays" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><cc:ConfigSetItemCtrl ID="txtHours" runat="server" ControlType="NumericTextBox" /></asp:TableCell><asp:TableCell><cc:ConfigSetItemCtrl ID="txtMinutes" runat="server" ControlType="NumericTextBox" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <cc:ConfigSetItemCtrl ID="_DdStaple" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtCopies" runat="server" ControlType="NumericTextBox" />
    <gw:StyledLabel ID="CopiesLabel" runat="server" />
    <cc:ConfigSetItemCtrl ID="_DdFinisherHolePunchMode" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdUnitsOfMeasure" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdOffsetCatchTrayOffsetModeEnabled" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxDriverLinks" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_ddDisplayOptions" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_ddDisplayOptionsHelp" runat="server" ControlType="CustomControl" />
    <cc:ConfigSetItemCtrl ID="_LinksHolder" runat="server" ControlType="CustomControl" />
    <asp:Table ID="_SoftwareLinksTblCtrlViewMode" runat="server">
      <asp:TableRow><asp:TableCell><gw:StyledLabel ID="_LblViewSoftwareLink" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
    <asp:Table ID="_SoftwareLinksTblCtrl" runat="server">
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoObrefenLinks" runat="server" GroupName="SoftwareLinks" /></asp:TableCell><asp:TableCell><gw:StyledLabel ID="_LblObrefenLinks" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><asp:RadioButton ID="_RdoCustom" runat="server" GroupName="SoftwareLinks" /></asp:TableCell><asp:TableCell><gw:StyledLabel ID="_LblCustom" runat="server" /></asp:TableCell></asp:TableRow>
      <asp:TableRow><asp:TableCell><cc:CWWTextBox ID="_txtBoxCustomLink" runat="server" /></asp:TableCell><asp:TableCell><asp:CustomValidator ID="_CustomValidator" runat="server" /></asp:TableCell></asp:TableRow>
    </asp:Table>
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBoxSecureprint" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <cc:ConfigSetItemCtrl ID="_ddmethodreleasingsecurepjobs" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPasscodeLength" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdConcealJobNames" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdConcealJobNameNetworkAccount" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdConcealJobNameAuditLog" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdReleasePolicySecurePJobs" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBoxHoldalljobs" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head5" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body5" runat="server">
    <cc:ConfigSetItemCtrl ID="_ddlEnablement" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_ddUserValidationPolicy" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_ddUnidentifiedjoBPolicies" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBoxPeronalizeinfor" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head6" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body6" runat="server">
    <cc:ConfigSetItemCtrl ID="_ddlDisplayLoginName" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_ddlDisplayJobOwnerCompjobs" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBoxDisplayNetworkSettings" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head3" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body3" runat="server">
    <cc:ConfigSetItemCtrl ID="_ddDisplayNetworkInfo" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_ddDisplayNetworkInfoHelp" runat="server" ControlType="CustomControl" />
  </gw:BoundBox_Body>
</gw:BoundBox>
