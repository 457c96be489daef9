<%@ Page Language="C#" AutoEventWireup="false" Inherits="Obrefen.CWW.AuditLogConfig" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server" OnSaveClick="MasterPageAdmin_SaveClick" OnCancelClick="btnCancel_Click">
<Content>
<asp:TextBox ID="mDeviceAuditLogDaysToKeep" runat="server" />
<asp:CustomValidator ID="genericValidator" runat="server" />
</Content>
</cww:MasterPageAdmin>
</html>
