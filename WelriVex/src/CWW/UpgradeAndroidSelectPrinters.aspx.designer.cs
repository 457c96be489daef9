namespace Obrefen.CWW {
    
    
    public partial class UpgradeAndroidSelectPrinters {
        
        /// <summary>
        /// MasterPage control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.CWW.MasterPageTitleMainFrame MasterPage;
        
        /// <summary>
        /// lbl_directions control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_directions;
        
        /// <summary>
        /// ScheduleAndroidEnabledPrinterList control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Obrefen.CWW.TableControl ScheduleAndroidEnabledPrinterList;
        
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
        
        /// <summary>
        /// noSelection control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.CustomValidator noSelection;
    }
}
