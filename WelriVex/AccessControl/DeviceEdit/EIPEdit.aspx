<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPEdit" %>
<%@ Register TagPrefix="uc" TagName="EipApplicationCtrl" Src="~/Devices/ConfigSets/Asset/EipApplicationCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<uc:EipApplicationCtrl ID="EipApplicationCtrl1" runat="server" />
</Content>
</uc:MasterPageDevices>
</html>
