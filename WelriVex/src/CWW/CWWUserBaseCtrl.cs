using Obrefen.DeviceManagement.Entities.UserAccounts;

namespace Obrefen.CWW
{
    /// <summary>
    /// Base control for editing one user. The User is kept in the session under its ID string, so
    /// controls on the same page share it.
    /// </summary>
    public class CWWUserBaseCtrl : CWWBaseControl
    {
        private System.Guid _UserID;
        private User _User;
        private bool _HasError;

        public User User
        {
            get { return _User; }
            set { _User = value; }
        }

        public System.Guid UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// The getter clears the flag and scans every validator below this control on each read.
        /// The setter can only raise the flag, never clear it.
        /// </summary>
        public override bool HasError
        {
            get
            {
                _HasError = false;
                CheckForErrors(this);
                return _HasError;
            }
            set
            {
                if (value && !_HasError)
                {
                    _HasError = value;
                }
            }
        }

        public UserMode UserMode
        {
            get { return _UserMode; }
        }
        private UserMode _UserMode = UserMode.New;
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            if (Request.QueryString["UserId"] != null)
            {
                System.Guid in_UserID;
                if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(out in_UserID, Request.QueryString["UserId"].ToString()))
                {
                    _UserID = in_UserID;
                }
            }
            else
            {
                // With no UserId in the query string, the page reloads with one added. It uses the
                // first ID in the SelectedUsers list, so "a,b" gives a. With no selection it uses
                // a new GUID, which starts a new user.
                System.Guid UserID = System.Guid.NewGuid();
                string selectedUserIds = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUsers"]);
                if (selectedUserIds != null)
                {
                    foreach (string userId in selectedUserIds.Split(new char[] { ',' }))
                    {
                        UserID = new System.Guid(userId);
                        break;
                    }
                }
                // The whole URL is lowercased before userid is appended with "?" or "&".
                string strRedirect = this.Page.Request.RawUrl.ToLower() + (this.Page.Request.RawUrl.ToLower().Contains("?") ? "&" : "?") + "userid=" + UserID;
                Response.Redirect(strRedirect);
            }

            //if mode is sent
            if (Request.QueryString["mode"] != null)
            {
                // Without a mode value, the mode stays New.
                _UserMode = (UserMode)System.Convert.ToInt32(Request.QueryString["mode"].ToString());
            }

            if (Request.QueryString["Session"] != null && !System.Boolean.Parse(Request.QueryString["Session"].ToString()))
            {
                // Session=false drops the cached user and both chargeback caches, then reloads
                // without the flag so they are rebuilt.
                string returnString = (this.Page.Request.RawUrl.ToLower()).Replace("&session=false", "").Replace("?session=false&", "?").Replace("?session=false", "");
                Session.Remove(UserID.ToString());
                Session.Remove("AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache");
                Session.Remove("AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval");
                Response.Redirect(returnString);
            }
            if (Session[UserID.ToString()] != null)
            {
                _User = (User)Session[UserID.ToString()];
            }
            else
            {
                _User = new User(UserID);
                SetSession();
            }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            // Unlike the task control, SetValues runs after the base pre-render.
            base.OnPreRender(e);
            SetValues();
        }

        protected virtual void SetValues()
        {
        }

        public virtual void GetValues()
        {
            SetSession();
        }

        private void SetSession()
        {
            Session.Add(UserID.ToString(), _User);
        }

        /// <summary>
        /// Children of a validator are not searched.
        /// </summary>
        private void CheckForErrors(System.Web.UI.Control control)
        {
            foreach (System.Web.UI.Control childControl in control.Controls)
            {
                if (childControl is System.Web.UI.WebControls.BaseValidator)
                {
                    if ((!((System.Web.UI.WebControls.BaseValidator)childControl).IsValid))
                    {
                        HasError = true;
                    }
                }
                else
                {
                    CheckForErrors(childControl);
                }
            }
        }
    }
}
