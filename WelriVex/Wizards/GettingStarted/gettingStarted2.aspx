<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.gettingStarted2" %>
<%@ Register TagPrefix="cww" TagName="MasterPageGettingStarted" Src="~/MasterPageGettingStarted.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageGettingStarted ID="MasterPage" runat="server">
<Content>
</Content>
</cww:MasterPageGettingStarted>
</html>
