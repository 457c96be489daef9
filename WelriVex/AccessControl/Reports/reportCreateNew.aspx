<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportCreateNew" %>
<%@ Register TagPrefix="uc" TagName="MasterPageReports" Src="~/mp_masterpage_reports.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageReports ID="MasterPage" runat="server">
<Content>
<asp:DropDownList ID="reportCategoryList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="reportCategorySelected" />
<asp:DropDownList ID="reportTypeList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="reportTypeSelected" />
<asp:ListBox ID="reportList" runat="server" />
<gw:StyledButton ID="saveButton" runat="server" Action="Event" Text="SDE_SAVE" OnClick="saveButton_click" />
<gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="cancelButton_click" />
</Content>
</uc:MasterPageReports>
</html>
