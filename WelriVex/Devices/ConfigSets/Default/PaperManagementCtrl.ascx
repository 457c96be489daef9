<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Default_PaperManagementCtrl" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxPaperManagement" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head4" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body4" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdpaperType" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head1" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body1" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdEnableNearest" runat="server" ControlType="YesNoDropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdEnableReplace" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox9" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head10" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body10" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdDisplayPopupRequired" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox8" runat="server">
  <gw:BoundBox_Head ID="Boundbox_head9" runat="server" />
  <gw:BoundBox_Body ID="Boundbox_body9" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdPaperSizePreferences" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdGlobalPaperPreferences" runat="server" ControlType="DropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxSMTP" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head11" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox2" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head2" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTrayType1" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperSize1" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperType1" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor1" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPriority1" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEnableAutoSelection1" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head3" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTrayType2" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperSize2" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperType2" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor2" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPriority2" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEnableAutoSelection2" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox4" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head5" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTrayType3" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperSize3" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperType3" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor3" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPriority3" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEnableAutoSelection3" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox5" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head6" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body6" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTrayType4" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperSize4" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperType4" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor4" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPriority4" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEnableAutoSelection4" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox7" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head8" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body8" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTrayType6" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperSize6" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperType6" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor6" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPriority6" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEnableAutoSelection6" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox6" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head7" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body7" runat="server">
    <cc:ConfigSetItemCtrl ID="_DdTrayType5" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperSize5" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdpaperType5" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_DdPaperColor5" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtPriority5" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DdEnableAutoSelection5" runat="server" ControlType="YesNoDropDownList" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="boxTrayConfirmation" runat="server">
  <gw:BoundBox_Head ID="BoundBox_Head12" runat="server" />
  <gw:BoundBox_Body ID="BoundBox_Body12" runat="server">
    <cc:ConfigSetItemCtrl ID="_DDByPassTrayPrompt" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtByPassTrayPromptCloseAfter" runat="server" ControlType="NumericTextBox" />
    <cc:ConfigSetItemCtrl ID="_DDOtherAdjustibleTrayPrompt" runat="server" ControlType="DropDownList" />
    <cc:ConfigSetItemCtrl ID="_TxtOtherTrayPromptCloseAfter" runat="server" ControlType="NumericTextBox" />
  </gw:BoundBox_Body>
</gw:BoundBox>
