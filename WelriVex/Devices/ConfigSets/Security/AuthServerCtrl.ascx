<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_AuthServerCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:StyledHyperLink ID="_HypLDAPSettings" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDomain" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtServer" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtPort" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBackupServer" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtBackupPort" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNDSTree" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtNDSContext" runat="server" />
