<%@ Page Language="C#" AutoEventWireup="true" Inherits="WelriVex.LimitConcurrentSessions" %>
<%@ Register TagPrefix="cww" TagName="MasterPageMainFrame" Src="~/MasterPageMainFrame.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageMainFrame ID="MasterPage" runat="server">
<Content>
</Content>
</cww:MasterPageMainFrame>
</html>
