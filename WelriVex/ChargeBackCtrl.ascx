<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_Controls_ChargeBackCtrl" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<asp:Panel ID="chargebackUsageOptions" runat="server" />
<asp:RadioButton ID="chargebackUsageAll" runat="server" />
<asp:RadioButton ID="chargebackUsageRestrict" runat="server" />
<gw:BoundBox ID="ChargebackEditBox" runat="server" />
<gw:ActionBox ID="chargebackActionBox" runat="server">
<gw:ActionBox_Head ID="ActionBox_Head1" runat="server" />
<gw:ActionBox_Body ID="ActionBox_Body1" runat="server">
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column1" runat="server">
<gw:ActionBox_Action ID="_ActAddChargebacks" runat="server" />
</gw:ActionBox_Body_Column>
<gw:ActionBox_Body_Column ID="ActionBox_Body_Column2" runat="server">
<gw:ActionBox_Action ID="_ActRemoveChargebacks" runat="server" />
</gw:ActionBox_Body_Column>
</gw:ActionBox_Body>
</gw:ActionBox>
<asp:CustomValidator ID="noChargebackSelectedForDelete" runat="server" />
<uc:TableControl ID="chargebackCodesTable" runat="server" Mode="ChargebackCodes" />
