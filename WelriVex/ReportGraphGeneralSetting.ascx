<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphGeneralSetting" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox ID="ctrlGroupBy" runat="server" />
<asp:TextBox ID="txtReportName" runat="server" />
<asp:CustomValidator ID="reportNameValid" runat="server" OnServerValidate="isValidReportName" />
<asp:TextBox ID="txtReportComment" runat="server" />
<gw:StyledLabel ID="reportTypeLabel" runat="server" />
