<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.twoListBoxJS" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="boxMain" runat="server">
<gw:BoundBox_Head ID="boxHead" runat="server">
<gw:StyledButton ID="btnRestore" runat="server" Action="Event" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="boxBody" runat="server">
<asp:Panel ID="twoListPanel" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot ID="boxFoot" runat="server">
<gw:BoundBox_Foot_Note ID="noteOne" runat="server" />
<gw:BoundBox_Foot_Note ID="noteTwo" runat="server" />
<gw:BoundBox_Foot_Note ID="noteThree" runat="server" />
</gw:BoundBox_Foot>
<gw:BoundBox_Foot ID="boxMainFoot" runat="server" />
</gw:BoundBox>
<input type="hidden" id="twoListBoxStatus" runat="server" />
<input type="hidden" id="allowNoneSelected" runat="server" />
<input type="hidden" id="hidMaxSelections" runat="server" />
<input type="hidden" id="leftListBoxValue" runat="server" />
<input type="hidden" id="leftListBoxText" runat="server" />
<input type="hidden" id="rightListBoxValue" runat="server" />
<input type="hidden" id="rightListBoxText" runat="server" />
<input type="hidden" id="restoreDefaultsLeftText" runat="server" />
<input type="hidden" id="restoreDefaultsLeftValue" runat="server" />
<input type="hidden" id="restoreDefaultsRightText" runat="server" />
<input type="hidden" id="restoreDefaultsRightValue" runat="server" />
<input type="hidden" id="btnRightBoxValidatorString" runat="server" />
<input type="hidden" id="hidRightBoxMAXValidatorString" runat="server" />
