<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Security_AdminAccess_PassResetCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="PassResetBox" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdPassReset" runat="server" ControlType="YesNoDropDownList" />
<cc:ConfigSetItemCtrl ID="_DdPassMinLength" runat="server" />
<cc:ConfigSetItemCtrl ID="_DdDisablePromptToChangeDefaultAdminPassword" runat="server" ControlType="YesNoDropDownList" />
