<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPWebletsEdit" %>
<%@ Register TagPrefix="uc" TagName="EipWebletsCtrl" Src="~/Devices/ConfigSets/Asset/EipWebletsCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage1" runat="server">
<Content>
<uc:EipWebletsCtrl ID="EipWebletsCtrl1" runat="server" />
</Content>
</uc:MasterPageDevices>
</html>
