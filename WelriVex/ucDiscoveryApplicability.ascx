<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryApplicability" %>
<%@ Register TagPrefix="uc" TagName="discoverySnmpDependency" Src="~/discoverySnmpDependency.ascx" %>
<uc:discoverySnmpDependency ID="discoverySnmpDependency" runat="server" />
