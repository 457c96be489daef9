<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.autoJobFileImport" %>
<%@ Register TagPrefix="uc" TagName="AutoFileImportSettings" Src="~/AutoFileImportSettings.ascx" %>
<%@ Register TagPrefix="uc" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<uc:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<uc:AutoFileImportSettings ID="importSettings" runat="server" />
</Content>
</uc:MasterPageAdmin>
</html>
