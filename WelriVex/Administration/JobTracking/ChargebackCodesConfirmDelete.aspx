<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_JobTracking_ChargebackCodesConfirmDelete" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="box_boxHead" runat="server"><gw:BoundBox_Head ID="boxHead" runat="server" /></gw:BoundBox>
<gw:StyledLabel ID="StyledLabel1" runat="server" />
<input type="hidden" id="selectedListCSV" runat="server" />
</Content>
</cww:MasterPageAdmin>
</html>
