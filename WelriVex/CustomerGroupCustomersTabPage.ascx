<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.CustomerGroupCustomersTabPage" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<uc:TableControl ID="CustomersList" runat="server" Mode="DBAUsers" />
