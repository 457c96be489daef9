namespace Obrefen.CWW
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.Gardetra.WidgetsServerControls;

    /// <summary>
    /// JobAccountingEnablementInfo page
    /// </summary>
    public class JobAccountingEnablementInfo : CWWBasePage
    {
        #region Controls

        /// <summary>
        /// The table
        /// </summary>
        protected System.Web.UI.WebControls.Table Table1;

        /// <summary>
        /// Label 2
        /// </summary>
        protected StyledLabel StyledLabel2;

        /// <summary>
        /// Label 1
        /// </summary>
        protected StyledLabel StyledLabel1;

        /// <summary>
        /// Label 3
        /// </summary>
        protected StyledLabel StyledLabel3;

        /// <summary>
        /// Label 5
        /// </summary>
        protected StyledLabel StyledLabel5;

        /// <summary>
        /// Label 4
        /// </summary>
        protected StyledLabel StyledLabel4;

        /// <summary>
        /// Label 6
        /// </summary>
        protected StyledLabel StyledLabel6;

        /// <summary>
        /// Label 7
        /// </summary>
        protected StyledLabel StyledLabel7;

        /// <summary>
        /// The button
        /// </summary>
        protected StyledButton StyledButton1;

        #endregion

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnInit(EventArgs e)
        {
            // This info page turns off the base page's frame check; it must be set before
            // base.OnInit runs.
            this.CheckForFrames = false;
            base.OnInit(e);
        }
    }
}
