<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_ScanTemplateEdit" %>
<%@ Register TagPrefix="cww" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<%@ Register TagPrefix="uc" TagName="DistribDestinationCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/DistribDestinationCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="DocManagementFieldCtrl" Src="~/Devices/ConfigSets/ScanService/ScanTemplate/DocManagementFieldCtrl.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<asp:ScriptManager ID="scrmgr" runat="server" />
<uc:DocManagementFieldCtrl ID="DocManagementFieldCtrl1" runat="server" />
<uc:DistribDestinationCtrl ID="DistribDestinationCtrl1" runat="server" />
</Content>
</cww:MasterPageDevices>
</html>
