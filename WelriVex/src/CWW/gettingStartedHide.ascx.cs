using System;


namespace Obrefen.CWW
{



    /// <summary>
    /// Checkbox that hides the getting-started wizard. Checked means gs_showGettingStarted is
    /// false.
    /// </summary>
    public class gettingStartedHide : CWWBaseControl
    {

        protected System.Web.UI.WebControls.CheckBox checkHide;
        protected bool _bOverrideGSCheck = false;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Once the Checked setter has been used, the stored setting no longer overwrites
                // the checkbox on the first load.
                if (!_bOverrideGSCheck)
                {
                    checkHide.Checked = !GS.gs_showGettingStarted;
                }
            }
            else
                GS.gs_showGettingStarted = !checkHide.Checked;
        }


        public override bool OnApply()
        {
            //this should be called when the gettingstartedwizard is Finished.
            GS.gs_showGettingStarted = !checkHide.Checked;
            return true;
        }

        public bool Checked
        {
            get { return checkHide.Checked; }
            set { _bOverrideGSCheck = true; checkHide.Checked = value; }
        }

        #region Web Form Designer generated code

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
