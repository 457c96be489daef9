using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// This User Control based CWWBaseControl, handles the Report name and comments
    /// of a Report Graph. All panels, binding and other changed are included in this
    /// control 
    /// </summary>
    public partial class reportGraphGeneralSetting : CWWBaseControl
    {
        #region Fields

        private ReportGraph _reportObj = null;

        #endregion Fields

        #region Overrides

        /// <summary>
        /// Initialize the page
        /// </summary>
        /// <param name="sender">Page that is generating the Post Back</param>
        /// <param name="e">Event Arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                SetUp();
            }
        }

        #endregion Overrides

        #region Properties
        
        /// <summary>
        /// Public property to set or update the reference to a ReportGraph object
        /// </summary>
        public ReportGraph ReportGraph
        {
            get { return _reportObj; }
            set { _reportObj = value; }
        }

        /// <summary>
        /// Public property to set or update the ReportName information
        /// of the current ReportGraph object
        /// </summary>
        public string ReportName
        {
            get { return txtReportName.Text; }
            set { txtReportName.Text = value; } 
        }

        /// <summary>
        /// Public property to set or update the Comment information
        /// of the current ReportGraph object
        /// </summary>
        public string Comment
        {
            get { return txtReportComment.Text; }
            set { txtReportComment.Text = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Custom Validator responsible to check if the report Name is 
        /// valid based on the ReportName, ReportGraphID.
        /// </summary>
        /// <param name="sender">Source object that fired the validator</param>
        /// <param name="args">Validation Arguments</param>
        protected void isValidReportName(object sender, ServerValidateEventArgs args)
        {
            //if the btnAdd button that is generating the post back in this control
            //then do not validate it. This is needed since the validator is enabled
            if (ctrlGroupBy.Visible && Page.IsValid && _reportObj.ReportCategory == ReportCategoryType.Graphic
                && Request.Form[0]!="MasterPageReports$m$mFr$ucReportRecipients$btnAdd")
            {
                if (ReportName.Trim().Length == 0)
                {
                    reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST1"), IconType.CriticalIcon);
                    args.IsValid = false;
                }

                else
                {
                    // These characters cannot appear in file names; a name split into more than
                    // one part holds at least one of them.
                    char[] charsToTrim = { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };
                    String[] nameParts = ReportName.Split(charsToTrim);

                    if (nameParts.Length > 1)
                    {
                        reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_CANNOT"), IconType.CriticalIcon);
                        args.IsValid = false;
                    }

                    // The duplicate check runs even after the character check failed, so its
                    // message can replace the earlier one; the current ReportGraphID is passed so
                    // the report's own name is not counted as a duplicate.
                    ReportGraphDB reportGraphDB = new ReportGraphDB(GS.Dsn);

                    if (reportGraphDB.ReportNameExists(ReportName, _reportObj.ReportGraphID))
                    {
                        reportNameValid.ErrorMessage = genErrorText(getString("SDE_REPORT_NAME_MUST"), IconType.CriticalIcon);
                        args.IsValid = false;
                    }
                }
            }
        }

        /// <summary>
        /// This method loads all the controls of the ReportGraph User Control
        /// </summary>
        private void SetUp()
        {
            // Runs on the first load only; name, comment and type label are filled for graphic
            // reports, and the panel is hidden otherwise, which also turns off name validation.
            if (_reportObj != null)
            {
                //report name and comments are only for the Graphic report category
                if (_reportObj.ReportCategory == ReportCategoryType.Graphic)
                {
                    ReportName = _reportObj.ReportName;
                    Comment = _reportObj.Comment;

                    reportTypeLabel.Text = LangObject.getStringByEnumName(LangID,
                        Graph.GetTranslatedReportNames(_reportObj.ReportType));
                }
                else
                    ctrlGroupBy.Visible = false;
            }
            else
                ctrlGroupBy.Visible = false;
        }
        #endregion Methods
    }
}
