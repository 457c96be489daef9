<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryAdv" %>
<%@ Register TagPrefix="uc" TagName="uc_config_status" Src="~/uc_config_status.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_SchedulerEvent" Src="~/uc_SchedulerEvent.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_actions_generic" Src="~/uc_actions_generic.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_commSettings" Src="~/uc_commSettings.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:uc_commSettings ID="uc_commSettings" runat="server" />
<uc:uc_config_status ID="uc_config_status1" runat="server" />
<uc:uc_SchedulerEvent ID="PrinterExtendedDataSchedule" runat="server" />
<div id="PrinterExtendedDataScheduleSpacer" runat="server"></div>
<uc:uc_actions_generic ID="uc_actions_generic1" runat="server" />
<uc:TableControl ID="tableControl1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
