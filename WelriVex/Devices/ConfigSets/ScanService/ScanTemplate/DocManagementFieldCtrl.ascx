<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_ScanService_ScanTemplate_DocManagementFieldCtrl" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cc" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<gw:BoundBox ID="_DocManagementFieldsList" runat="server">
<gw:BoundBox_Head ID="BoundBox_Head11" runat="server">
<gw:StyledButton ID="_BtnNewClick" runat="server" Action="Event" Text="SDE_NEW" />
</gw:BoundBox_Head>
<gw:BoundBox_Body ID="BoundBox_Body11" runat="server">
<asp:GridView ID="_DocManagementGridview" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField><ItemTemplate><gw:StyledButton ID="_BtnEdit" runat="server" Action="URL" Text="SDE_EDIT" /></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><gw:StyledButton ID="_BtnDelete" runat="server" Action="URL" Text="SDE_DELETE" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="FieldName" />
<asp:BoundField DataField="FieldLabel" />
<asp:BoundField DataField="DefaultValue" />
</Columns>
</asp:GridView>
<asp:CustomValidator ID="_CustomValidator" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_DocManagementFieldEdit" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<cc:ConfigSetItemCtrl ID="_TxtFieldName" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtDefaultValue" runat="server" />
<cc:ConfigSetItemCtrl ID="_TxtFieldLabel" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="_DocManagementFieldDelete" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body2" runat="server">
<gw:StyledLabel ID="_LbDeleteConfirm" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="btnSave" runat="server" Action="Event" Text="SDE_SAVE" />
<gw:StyledButton ID="btnCancel" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" />
</gw:ButtonContainer>
