<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.networkSummaryDetails" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:StyledLabel ID="labelOperation" runat="server" />
<gw:StyledLabel ID="labelName" runat="server" />
<uc:TableControl ID="tableControl1" runat="server" />
<gw:StyledLabel ID="labelNote" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
