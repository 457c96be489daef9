<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.addServerProgress" %>
<%@ Register TagPrefix="cww" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<%@ Register TagPrefix="cww" TagName="AsyncProgress" Src="~/AsyncProgress.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<cww:AsyncProgress ID="asyncProgress" runat="server" />
</Content>
</cww:MasterPageDevices>
</html>
