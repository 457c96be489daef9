<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_PrinterExpressionsEdit" %>
<%@ Register TagPrefix="uc" TagName="Devices_ConfigSets_Task_PrinterExpressionsManagementCtrl" Src="~/PrinterExpressionsManagementCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPageTitleMainFrame1" runat="server">
<Content>
<uc:Devices_ConfigSets_Task_PrinterExpressionsManagementCtrl ID="PrinterExpressionsManagementCtrl1" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
