<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkSummary" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:TableControl ID="tableControl1" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
