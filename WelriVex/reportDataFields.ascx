<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportDataFields" %>
<%@ Register TagPrefix="uc" TagName="twoListBoxJS" Src="~/twoListBoxJS.ascx" %>
<uc:twoListBoxJS ID="dataFieldsControl" runat="server" />
