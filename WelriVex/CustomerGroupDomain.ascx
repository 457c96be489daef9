<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerGroupDomain" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<uc:TableControl ID="mDatagridDomainGroups" runat="server" Mode="DomainGroups" />
