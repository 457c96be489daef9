<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Administration_Network_resetDefaults" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="BoundBox1" runat="server">
  <gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
    <gw:StyledLabel ID="label_warningText" runat="server" />
  </gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
  <gw:StyledButton ID="StyledButton1" runat="server" Action="Event" Text="SDE_CONFIRM" OnClick="OnClick_Confirm" />
  <gw:StyledButton ID="StyledButton2" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="OnClick_Cancel" />
</gw:ButtonContainer>
</Content>
</uc:MasterPageAdmin>
</html>
