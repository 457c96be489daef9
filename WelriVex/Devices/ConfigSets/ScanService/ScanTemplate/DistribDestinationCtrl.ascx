<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="uc" TagName="FileShareCtrl" Src="~/Devices/ConfigSets/ScanService/FileShareCtrl.ascx" %>
<gw:BoundBox ID="_DistributionList" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server">
<gw:StyledButton ID="_BtnNewClick" runat="server" Action="Event" Text="SDE_NEW" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:GridView ID="_DistribDestinationGridview" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField><ItemTemplate><gw:StyledButton ID="_BtnEdit" runat="server" Action="URL" Text="SDE_EDIT" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><gw:StyledButton ID="_BtnDelete" runat="server" Action="URL" Text="SDE_DELETE" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="AliasNameValue" />
<asp:BoundField DataField="PathValue" />
</Columns>
</asp:GridView>
<asp:CustomValidator ID="_CustomValidator" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_DistributionEdit" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<uc:FileShareCtrl ID="FileShareCtrl1" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_DistributionDelete" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<gw:StyledLabel ID="_LbDeleteConfirm" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" />
</gw:ButtonContainer>
