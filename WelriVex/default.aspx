<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CWWDefault" %>
<%@ Register TagPrefix="uc" TagName="MasterPage" Src="~/MasterPage.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPage ID="m" runat="server">
<Content>
<div id="leftFrame" runat="server"></div>
<div id="frameMain" runat="server"></div>
</Content>
</uc:MasterPage>
</html>
