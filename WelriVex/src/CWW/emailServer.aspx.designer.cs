namespace Obrefen.CWW {
    
    
    /// <summary>
    /// emailServer class.
    /// </summary>
    /// <remarks>
    /// Auto-generated partial class.
    /// </remarks>
    public partial class emailServer {
        
        /// <summary>
        /// messageValidator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator messageValidator;
        
        /// <summary>
        /// boxMain control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        
        /// <summary>
        /// smtp_server_textbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox smtp_server_textbox;
        
        /// <summary>
        /// pingValidator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator pingValidator;
        
        /// <summary>
        /// smtp_port_textbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox smtp_port_textbox;
        
        /// <summary>
        /// required_port control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator required_port;
        
        /// <summary>
        /// btnTestConnection control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnTestConnection;
        
        /// <summary>
        /// from_email_textbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox from_email_textbox;
        
        /// <summary>
        /// invalidFromEmail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator invalidFromEmail;
        
        /// <summary>
        /// drop_smtp_msg_encoding control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList drop_smtp_msg_encoding;
        
        /// <summary>
        /// trAttach1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow trAttach1;
        
        /// <summary>
        /// txtMaxAttachmentSize control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtMaxAttachmentSize;
        
        /// <summary>
        /// valMaxAttachmentSize control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator valMaxAttachmentSize;
        
        /// <summary>
        /// trAttach2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow trAttach2;
        
        /// <summary>
        /// trAttach3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow trAttach3;
        
        /// <summary>
        /// attach_email_radio control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton attach_email_radio;
        
        /// <summary>
        /// trAttach4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow trAttach4;
        
        /// <summary>
        /// attach_unless_radio control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton attach_unless_radio;
        
        /// <summary>
        /// trAttach5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow trAttach5;
        
        /// <summary>
        /// store_on_server_radio control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.RadioButton store_on_server_radio;
        
        /// <summary>
        /// trAttach6 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow trAttach6;
        
        /// <summary>
        /// username_textbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox username_textbox;
        
        /// <summary>
        /// validateUsername control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator validateUsername;
        
        /// <summary>
        /// password_textbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox password_textbox;
        
        /// <summary>
        /// comparePassword control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator comparePassword;
        
        /// <summary>
        /// verify_textbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox verify_textbox;
        
        /// <summary>
        /// compareVerify control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator compareVerify;
        
        /// <summary>
        /// lblTestEmail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblTestEmail;
        
        /// <summary>
        /// txtEmailTest control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtEmailTest;
        
        /// <summary>
        /// validateTestEmailAddress control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator validateTestEmailAddress;
        
        /// <summary>
        /// btnTestEmail control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnTestEmail;
        
        /// <summary>
        /// testEmailValidator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator testEmailValidator;
        
        /// <summary>
        /// noteMaxAttachment control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteMaxAttachment;
        
        /// <summary>
        /// noteLargeAttachments control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteLargeAttachments;
    }
}
