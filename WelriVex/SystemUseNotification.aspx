<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.SystemUseNotification" %>
<%@ Register TagPrefix="cc1" Namespace="Obrefen.CWW.Controls" Assembly="WelriVex" %>
<%@ Register TagPrefix="uc" TagName="LanguageInput" Src="~/LanguageInput.ascx" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<!DOCTYPE html>
<html>
<head><title>SystemUseNotification</title></head>
<body>
<form id="form1" runat="server">
<cc1:LabeledCheckBox ID="_ChkEnableSystemUseNotification" runat="server" />
<asp:TextBox ID="textBoxCustomMessage" runat="server" />
<asp:CustomValidator ID="invalidCustomMessage" runat="server" />
<uc:LanguageInput ID="mEnglishTextBox" runat="server" />
<uc:LanguageInput ID="mGermanTextBox" runat="server" />
<uc:LanguageInput ID="mSpanishTextBox" runat="server" />
<uc:LanguageInput ID="mFrenchTextBox" runat="server" />
<uc:LanguageInput ID="mItalianTextBox" runat="server" />
<uc:LanguageInput ID="mPortugueseTextBox" runat="server" />
<uc:LanguageInput ID="mJapaneseTextBox" runat="server" />
<gw:StyledButton ID="_BtnApply" runat="server" Action="Event" />
<gw:StyledButton ID="BtnSave" runat="server" Action="Event" OnClick="BtnSave_Click" />
<gw:StyledButton ID="tbtnCancel" runat="server" Action="Event" OnClick="tbtnCancel_Click" />
</form>
</body>
</html>
