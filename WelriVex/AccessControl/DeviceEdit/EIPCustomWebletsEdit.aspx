<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.Devices_ConfigSets_Asset_EIPCustomWebletsEdit" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage1" runat="server">
<Content>
</Content>
</uc:MasterPageDevices>
</html>
