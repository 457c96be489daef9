<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrinterGroupDomain" %>
<%@ Register TagPrefix="uc" TagName="TableControl" Src="~/TableControl.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:BoundBox_Head ID="headMain" runat="server" />
<uc:TableControl ID="mDatagridDomainGroups" runat="server" />
