namespace Obrefen.CWW {
    
    
    public partial class UpgradeAndroidSelectFile {
        
        /// <summary>
        /// MasterPage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.CWW.MasterPageTitleMainFrame MasterPage;
        
        /// <summary>
        /// noSelection control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator noSelection;
        
        /// <summary>
        /// btn_AddDelete control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_AddDelete;
        
        /// <summary>
        /// androidFileList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.CWW.TableControl androidFileList;
        
        /// <summary>
        /// btn_Continue control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Continue;
        
        /// <summary>
        /// btn_Cancel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btn_Cancel;
    }
}
