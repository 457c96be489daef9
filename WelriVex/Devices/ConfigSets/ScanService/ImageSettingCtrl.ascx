<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ImageSettingCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="ImageSettingDefaults" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head1" runat="server">
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:BoundBox ID="ScanSettings" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdOriginalType" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdAutoExposure" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSidesImaged" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdOutputColor" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdHowOriginalProduced" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScanPresets" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="ImageAdjustment" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdLightenDarken" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdContrast" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdBackgroundSuppression" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSharpenSoften" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdSaturation" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdScanResolution" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdQualityFileSize" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="FilingOption" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body5" runat="server">
<cc:ConfigSetItemCtrl ID="_DdFilingFormat" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFilingPageOption" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFilingRotationMethod" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdFilingSearchable" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="LayoutAdjustment" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body4" runat="server">
<cc:ConfigSetItemCtrl ID="_DdOrigOrientation" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdOrigSize" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdOrigSizeCustom" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_UomCustOrigSizeX" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_UomCustOrigSizeY" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_DdEdgeErase" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_UomAllEdges" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_UomEdgeEraseTop" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_UomEdgeEraseRight" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_UomEdgeEraseBottom" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_UomEdgeEraseLeft" runat="server" ControlType="UnitOfMeasure" />
<cc:ConfigSetItemCtrl ID="_DdBlankPageManagement" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="BoundBox_Foot1" runat="server">
<gw:BoundBox_Foot_Note ID="BoundBox_Foot_Note" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
