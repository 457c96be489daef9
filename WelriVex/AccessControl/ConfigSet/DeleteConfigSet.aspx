<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.DeleteConfigSet" %>
<%@ Register TagPrefix="uc" TagName="MasterPageDevices" Src="~/MasterPageDevices.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageDevices ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="lbl_WarningMessage" runat="server" />
<gw:StyledButton ID="tbtnConfirm" runat="server" Action="Event" OnClick="tbtnConfirm_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
</Content>
</uc:MasterPageDevices>
</html>
