<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.adminLicense" %>
<%@ Register TagPrefix="uc" TagName="MasterPageTitleMainFrame" Src="~/MasterPageTitleMainFrame.ascx" %>
<%@ Register TagPrefix="uc" TagName="license" Src="~/license.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageTitleMainFrame ID="MasterPage" runat="server">
<Content>
<asp:Table ID="Table1" runat="server" />
<uc:license ID="License" runat="server" />
</Content>
</uc:MasterPageTitleMainFrame>
</html>
