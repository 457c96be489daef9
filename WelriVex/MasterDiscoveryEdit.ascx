<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.MasterDiscoveryEdit" %>
<%@ Register TagPrefix="uc" TagName="discoveryIdentity" Src="~/discoveryIdentity.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_config_statistics" Src="~/uc_config_statistics.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="uc" TagName="discoveryApplicability" Src="~/ucDiscoveryApplicability.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_commSettings" Src="~/uc_commSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="uc_discovery_stats" Src="~/uc_discovery_stats.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<uc:MasterPageAdmin ID="mAdm" runat="server">
<Content>
<gw:StyledLabel ID="literalNote" runat="server" />
<gw:Spacer ID="mde_spacer1" runat="server" />
<uc:uc_discovery_stats ID="uc_discovery_stats1" runat="server" />
<gw:Spacer ID="mde_spacer2" runat="server" />
<uc:discoveryIdentity ID="discoveryIdentity1" runat="server" />
<gw:Spacer ID="mde_spacer3" runat="server" />
<uc:uc_config_statistics ID="uc_config_statistics1" runat="server" />
<gw:Spacer ID="mde_spacer4" runat="server" />
<asp:PlaceHolder ID="phContentDiscoveryEdit" runat="server" />
<asp:HiddenField ID="hfIsAutomaticImportFileUncExists" runat="server" />
<gw:BoundBox ID="boundAdvanced" runat="server" />
<uc:uc_commSettings ID="uc_commSettings" runat="server" />
<uc:discoveryApplicability ID="discoveryApplicability1" runat="server" />
<asp:PlaceHolder ID="phAdvancedContentDiscoveryEdit" runat="server" />
</Content>
</uc:MasterPageAdmin>
