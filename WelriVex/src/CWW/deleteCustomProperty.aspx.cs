/*
 * Asks the user to confirm deleting one of five custom printer properties, selected by the number
 * query value, and then deletes it. On the first request, Page_Load requires number, builds the
 * confirmation text from the property's localized name and binds the page; a missing value sends
 * the user back to the custom fields page. Confirm deletes the property through
 * PrinterCustomColumnsDB, writes an action log entry naming the property and returns to that page.
 * Cancel returns without changes.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    public partial class deleteCustomProperty : CWWBasePage
    {
        #region controls

        protected MasterPageAdmin MasterPage;
        protected StyledLabel delete_cust_desc;
        protected StyledButton btnConfirm;
        protected StyledButton btnCancel;

        #endregion
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public deleteCustomProperty()
        {
            // Page is this page itself, so this attaches Page_Init to the page's own Init event
            // before the lifecycle starts.
            this.Page.Init += new System.EventHandler(Page_Init);
        }
        #endregion

        #region private routines
        /// <summary>
        /// Add Event for confirm button
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Confirm_Click(Object sender, EventArgs e)
        {
            String propNumber = "";
            try
            {
                // A missing number makes ToString throw and the catch redirects. Redirect ends the
                // response, so the delete below is not reached.
                propNumber = Request.QueryString["number"].ToString();
            }
            catch
            {
                //if id is wrong go to table page
                Response.Redirect("customFieldsConfig.aspx");
            }
            PrinterCustomColumnsDB pccdb = new PrinterCustomColumnsDB(GS.Dsn);
            // The query value is passed on unchanged. Only 1 to 5 have matching log messages
            // below.
            pccdb.deleteCustomProperty(propNumber);

            String msgID = "";
            // Any value other than 1 to 5 leaves msgID empty, so the action is still logged but
            // without a property-specific message.
            switch (propNumber)
            {
                case "1":
                    msgID = "SDE_CUSTPROP_1_VALUES"; break;
                case "2":
                    msgID = "SDE_CUSTPROP_2_VALUES"; break;
                case "3":
                    msgID = "SDE_CUSTPROP_3_VALUES"; break;
                case "4":
                    msgID = "SDE_CUSTPROP_4_VALUES"; break;
                case "5":
                    msgID = "SDE_CUSTPROP_5_VALUES"; break;
            }

            ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_PREFERENCES_PROPERTIES", msgID, getRemoteUserID(), DateTime.Now, getRemoteUserAddress());

            //go back to the table page
            Response.Redirect("customFieldsConfig.aspx");
        }

        /// <summary>
        /// Add event for cancel button
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Cancel_Click(Object sender, EventArgs e)
        {
            //left page with no operation
            Response.Redirect("customFieldsConfig.aspx");
        }

        #endregion

        #region support functions
        /// <summary>
        /// Check if the parameters passed in suitable or not
        /// </summary>
        /// <returns>true - suitable </returns>
        private Boolean validParameters()
        {

            // Only presence is checked here; the switch statements later decide what each value
            // means.
            if (Request.QueryString["number"] == null)
                return false;
            else
                return true;
        }

        private void Setup_PageStrings()
        {
            string propName = "";
            string number = "";
            number = Request.QueryString["number"].ToString();
            // Any number outside 1 to 5 leaves propName empty, so the prompt is built with an
            // empty name.
            switch (number)
            {
                case "1":
                    delete_cust_desc.Text = "hello";
                    propName = LangObject.getString(LangID, "SDE_CUSTPROP_1");
                    break;

                case "2":
                    propName = LangObject.getString(LangID, "SDE_CUSTPROP_2");
                    break;

                case "3":
                    propName = LangObject.getString(LangID, "SDE_CUSTPROP_3");
                    break;

                case "4":
                    propName = LangObject.getString(LangID, "SDE_CUSTPROP_4");
                    break;

                case "5":
                    propName = LangObject.getString(LangID, "SDE_CUSTPROP_5");
                    break;

            }
            // Every %s in the localized template is replaced with the property name. For example,
            // number 3 inserts the SDE_CUSTPROP_3 text.
            delete_cust_desc.Text = LangObject.getString(LangID, "SDE_CONFIRM_PERMANENTLY_DELETE").Replace("%s", propName);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Page Load Event
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The parameter check and text setup run only on the first request; the button
            // postbacks skip them.
            if (!Page.IsPostBack)
            {
                if (validParameters())
                {
                    Setup_PageStrings();
                    // Evaluates the markup's binding expressions after the strings are set.
                    Page.DataBind();
                }
                else
                {
                    Response.Redirect("customFieldsConfig.aspx");
                }
            }
        }

        /// <summary>
        /// Initial Page layout
        /// </summary>
        /// <param name="sender">
        /// A <see cref="System.Object"/> containing the event source
        /// </param>
        /// <param name="e">
        /// A <see cref="System.EventArgs"/> containing the event program
        /// </param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Called through the Init hook added in the constructor. InitializeComponent has an
            // empty body.
            InitializeComponent();
        }

        #endregion

        #region Web Form Designer generated code

        private void InitializeComponent()
        {

        }
        #endregion

    }
}
