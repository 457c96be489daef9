<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_ConfigSets_Task_AuditNotificationCtrl" %>
<input type="hidden" id="allEmailAddresses" runat="server" />
<input type="hidden" id="dataPosted" runat="server" />
<asp:CheckBox ID="chkNotifyEmail" runat="server" />
<asp:ListBox ID="currentRecipients" runat="server" />
<asp:CustomValidator ID="emailCount" runat="server" />
<asp:RadioButton ID="automatic_subject_radio" runat="server" />
<asp:RadioButton ID="custom_subject_radio" runat="server" />
<asp:TextBox ID="txtCustomSubject" runat="server" />
<asp:CustomValidator ID="customSubjectValidator" runat="server" />
<asp:RadioButton ID="note_none_radio" runat="server" />
<asp:RadioButton ID="note_front_radio" runat="server" />
<asp:RadioButton ID="note_back_radio" runat="server" />
<asp:RadioButton ID="note_replace_radio" runat="server" />
<asp:TextBox ID="txtEmailBodyContent" runat="server" />
<asp:CustomValidator ID="customNoteValidator" runat="server" />
<asp:CustomValidator ID="commentTooLong" runat="server" />
