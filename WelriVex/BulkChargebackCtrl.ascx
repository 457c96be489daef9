<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_UserMngt_Controls_BulkChargeBackCtrl" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="BoundBox1" runat="server" />
<asp:RadioButton ID="chargebackUsageAll" runat="server" />
<asp:RadioButton ID="chargebackUsageRestrict" runat="server" />
<gw:BoundBox ID="ChargebackEditBox" runat="server" />
<uc:TableControl ID="chargebackList" runat="server" Mode="ChargebackCodes" />
