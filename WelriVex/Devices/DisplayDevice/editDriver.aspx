<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.editDriver" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="driverConfig" Src="~/driverConfig.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<uc:driverConfig ID="driverConfig" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
