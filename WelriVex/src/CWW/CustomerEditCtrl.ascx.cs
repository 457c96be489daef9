using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{

    /// <summary>
    /// Edits one customer across an identity tab and a chargeback tab, and saves both together.
    /// </summary>
    public class Administration_UserMngt_Controls_CustomerEditCtrl : CWWUserBaseCtrl
    {
        protected TabNav DTabs;
        protected TabNav_Tab IdentityTab;
        protected Obrefen.VELVELIN.Administration_UserMngt_Controls_UserIdentityCtrl UserIdentityCtrl1;
        protected TabNav_Tab ChargeBackTab;
        protected Administration_UserMngt_Controls_ChargeBackCtrl ChargeBackCtrl1;

        readonly System.Web.UI.WebControls.CustomValidator _CustomValidator = new System.Web.UI.WebControls.CustomValidator();

        /// <summary>
        /// The validator is added before base.OnInit, so it is already in the control tree when
        /// validation runs. It fails the page whenever the user object has collected errors.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
		{
            _CustomValidator.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(_CustomValidator_ServerValidate);
            Controls.Add(_CustomValidator);

		    base.OnInit(e);
            ChargeBackCtrl1._OnActionClick += ChargeBackCtrl1__OnActionClick;
		}

        protected override void OnLoad(System.EventArgs e)
        {
            // The tab is chosen from the query string only on the first request. After that, the
            // tab control keeps its own selection across postbacks.
            if (!Page.IsPostBack)
            {
                setTab();
            }
            base.OnLoad(e);
        }

        private void setTab()
	    {
            if (Request.QueryString["sourcePage"] != null)
            {
                string selectedTab = "IdentityTab";
                string sourcePage = Request.QueryString["sourcePage"].ToLower();
                // The comparison ignores case because the value is lowered first. Any other
                // sourcePage value falls back to the identity tab.
                if(sourcePage == "addchargebackcodes")
                {
                    selectedTab = "ChargeBackTab";
                }
                DTabs.SelectedTabId = selectedTab;
            }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
        }

        protected void _CustomValidator_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            if (User.Errors.Count > 0)
            {
                args.IsValid = false;
            }
        }

        /// <summary>
        /// An action on the chargeback tab pulls current values from every child control first, so
        /// fields edited on the identity tab are not lost.
        /// </summary>
        private void ChargeBackCtrl1__OnActionClick(object sender, System.EventArgs e)
        {
            GetAllValues(this);
        }

        /// <summary>
        /// Marking is done at render time, after all event handlers and validation have set each
        /// child's HasError.
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            SetTabErrors();
            base.Render(writer);
        }

        private void SetTabErrors()
        {           
            foreach (System.Web.UI.Control tabControl in DTabs.Controls)
            {
                if (tabControl is TabNav_Tab)
                {
                    foreach (System.Web.UI.Control childControl in tabControl.Controls)
                    {
                        // If a tab holds several user controls, the last one decides the mark,
                        // because each assignment overwrites the previous one.
                        if (childControl is CWWUserBaseCtrl)
                        {
                            ((TabNav_Tab)tabControl).TabMarked = ((CWWUserBaseCtrl)childControl).HasError;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Values are gathered before User.Save so the user object reflects every tab. Restriction
        /// is turned off when the cached assigned-code list exists but is empty; a null cache
        /// leaves the flag as it is.
        /// </summary>
        public void Save()
        {
            //Save has been separated from GetAllValues - must call it separately
            GetAllValues(this);
            //Work around for the use of CustomerChargebackCodeAccountData on ChargeBackCtrl
            if (ChargeBackCtrl1.AssignedChargebackCodeEntryCache != null
                        && ChargeBackCtrl1.AssignedChargebackCodeEntryCache.Count == 0)
            {
                User.IsChargebackEntryRestricted = false;
            }
            User.Save();
            ChargeBackCtrl1.Save();
        }

        /// <summary>
        /// The search stops at the first CWWUserBaseCtrl on each branch, so user controls nested
        /// inside another one are not asked for values here.
        /// </summary>
        public void GetAllValues(System.Web.UI.Control control)
        {
            foreach (System.Web.UI.Control childControl in control.Controls)
            {
                if (childControl is CWWUserBaseCtrl)
                {
                    ((CWWUserBaseCtrl)childControl).GetValues();
                }
                else
                    GetAllValues(childControl);
            }
        }
    }
}
