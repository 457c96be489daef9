namespace Obrefen.CWW {
    
    
    /// <summary>
    /// AutoFileImportSettingsSchedule class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class AutoFileImportSettingsSchedule {
        
        /// <summary>
        /// ImportSettingsBoundbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox ImportSettingsBoundbox;
        
        /// <summary>
        /// Boundbox_head1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        
        /// <summary>
        /// Boundbox_body1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body1;
        
        /// <summary>
        /// Table3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Table Table3;
        
        /// <summary>
        /// Translabel30 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel30;
        
        /// <summary>
        /// importDirectoryTextbox control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label importDirectoryTextbox;
        
        /// <summary>
        /// importDirectoryValidator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator importDirectoryValidator;
        
        /// <summary>
        /// Translabel23 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel Translabel23;
        
        /// <summary>
        /// ckEnableAutoImport control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox ckEnableAutoImport;
        
        /// <summary>
        /// StyledLabel4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        
        /// <summary>
        /// importNowButton control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton importNowButton;
        
        /// <summary>
        /// importScheduleCtrl control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.CWW.uc_SchedulerEvent importScheduleCtrl;
        
        /// <summary>
        /// recordOptions control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TableRow recordOptions;
        
        /// <summary>
        /// Seperator1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Seperator Seperator1;
        
        /// <summary>
        /// StyledLabel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        
        /// <summary>
        /// recordOptionCreate control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox recordOptionCreate;
        
        /// <summary>
        /// recordOptionCreateLabel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel recordOptionCreateLabel;
        
        /// <summary>
        /// NewRecordsValidator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator NewRecordsValidator;
        
        /// <summary>
        /// Spacer1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        
        /// <summary>
        /// StyledLabel3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        
        /// <summary>
        /// recordOptionUpdate control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox recordOptionUpdate;
        
        /// <summary>
        /// recordOptionUpdateLabel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel recordOptionUpdateLabel;
        
        /// <summary>
        /// UpdateRecordsValidator control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator UpdateRecordsValidator;
        
        /// <summary>
        /// BoundBox_Foot1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        
        /// <summary>
        /// Div1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        /// <summary>
        /// exportTemplateButton control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton exportTemplateButton;
        
        /// <summary>
        /// fileFormatFootnote control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note fileFormatFootnote;
        
        /// <summary>
        /// Spacer3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer3;
        
        /// <summary>
        /// BoundBox_Foot_NoteImportDir control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_NoteImportDir;
        
        /// <summary>
        /// Spacer4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer4;
        
        /// <summary>
        /// BoundBox_Foot_NoteDoneDir control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_NoteDoneDir;
        
        /// <summary>
        /// additionalFootnoteSpacer control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer additionalFootnoteSpacer;
        
        /// <summary>
        /// additionalFootnote control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note additionalFootnote;
        
        /// <summary>
        /// footnoteLogDirSpacer control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer footnoteLogDirSpacer;
        
        /// <summary>
        /// footnoteLogDir control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnoteLogDir;
        
        /// <summary>
        /// footnoteImportDocuspSpacer control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer footnoteImportDocuspSpacer;
        
        /// <summary>
        /// footnoteImportDocusp control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note footnoteImportDocusp;
    }
}
