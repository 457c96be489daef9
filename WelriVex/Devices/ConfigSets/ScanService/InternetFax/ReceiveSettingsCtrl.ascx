<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_InternetFax_ReceiveSettingsCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="boxRececeiveSettings" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<gw:BoundBox ID="BoundBox2" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<cc:ConfigSetItemCtrl ID="_DdAcceptEmailNoAttach" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_AcceptAttachments" runat="server" ControlType="CustomControl" />
<asp:Table ID="AttachmentTypeTable" runat="server">
</asp:Table>
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<cc:CWWCheckBox ID="chk_JPEG" runat="server" />
<cc:CWWCheckBox ID="chk_PCL" runat="server" />
<cc:CWWCheckBox ID="chk_PDF" runat="server" />
<cc:CWWCheckBox ID="chk_PRN" runat="server" />
<cc:CWWCheckBox ID="chk_PS" runat="server" />
<cc:CWWCheckBox ID="chk_TIFF" runat="server" />
<cc:CWWCheckBox ID="chk_TXT" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_DdStapling" runat="server" ControlType="DropDownList" />
<cc:ConfigSetItemCtrl ID="_DdTwoSidedPrint" runat="server" ControlType="DropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="BoundBox3" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body3" runat="server">
<cc:ConfigSetItemCtrl ID="_DdSendConfirmRequested" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPrintCoverEmailMsg" runat="server" ControlType="YesNoDropDownList" />
</gw:BoundBox_Body>
</gw:BoundBox>
</gw:BoundBox_Body>
</gw:BoundBox>
