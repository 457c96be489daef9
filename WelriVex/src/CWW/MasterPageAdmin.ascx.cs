using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Admin page frame: wraps the title frame, hosts the page content and supplies save, apply and
    /// cancel buttons whose clicks apply the page, write an action log entry and redirect.
    /// </summary>
    public class MasterPageAdmin : Obrefen.CWW.CWWBaseControl
    {
        protected MasterPageTitleMainFrame m;
        protected PlaceHolder phContentAdmin;
        protected ButtonContainer buttonContainer;
        protected StyledButton save_button_mp;
        protected StyledButton apply_button_mp;
        protected StyledButton cancel_button_mp;
        protected CustomValidator saveValidator;

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlaceHolder Content
        {
            get { return phContentAdmin; }
        }

        [Obsolete("Use Title instead")]
        public string titleEnumName
        {
            set { this.Title = value; }
        }
        public string Title
        {
            set { m.Title = value; }
        }

        //method needed for user selection to know what they are looking at
        public string SelectedLeftItem
        {
            set { m.SelectedLeftItem = value; }
        }

        /// <summary>
        /// Where save and cancel go when no other target is set; pages can replace it through
        /// ReturnURL.
        /// </summary>
        private string m_returnUrl = "~/Administration/toolAdmin.aspx";
        public string ReturnURL
        {
            get { return m_returnUrl; }
            set { m_returnUrl = value; }
        }
        /// <summary>
        /// The value is ignored: setting it to either true or false hides save and turns cancel
        /// into a back button.
        /// </summary>
        public bool BackButtonOnly
        {
            set
            {
                save_button_mp.Visible = false;
                cancel_button_mp.Text = "SDE_BACK1";
            }
        }
        public bool ApplyButton
        {
            set
            {
                apply_button_mp.Visible = value;
            }
        }
        /// <summary>
        /// The value is ignored; any assignment relabels the save button as continue.
        /// </summary>
        public bool ContinueButton
        {
            set
            {
                save_button_mp.Text = "SDE_CONTINUE";
            }
        }
        /// <summary>
        /// The value is ignored; any assignment relabels the save button as confirm.
        /// </summary>
        public bool ConfirmButton
        {
            set
            {
                save_button_mp.Text = "SDE_CONFIRM";
            }
        }
        public string SaveButtonEnum
        {
            set
            {
                save_button_mp.Text = value;
            }
        }
        public string ApplyButtonEnum
        {
            set
            {
                apply_button_mp.Text = value;
            }
        }
        public bool DisableSmartNav
        {
            set
            {
                m.DisableSmartNav = value;
            }
        }
        public string ClientPath
        {
            get
            {
                // Prefixes this control's ID to the inner frame's path, for example "admin_m" when
                // ID is "admin" and the inner path is "m".
                return string.Format("{0}_{1}", this.ID, m.ClientPath);
            }
        }
        public int ButtonContainerWidth
        {
            set
            {
                buttonContainer.Width = Unit.Pixel(value);
            }
        }
        public bool ValidationSummaryVisible
        {
            set
            {
                m.ValidationSummaryVisible = value;
            }
        }
        public string MetaContent
        {
            set
            {
                m.MetaContent = value;
            }
        }

        //Sets If Save/Cancel Button visible
        public bool HideButtons
        {
            set
            {
                save_button_mp.Visible = !value;
                cancel_button_mp.Visible = !value;
            }
        }

        public CustomValidator SaveValidator
        {
            get { return saveValidator; }
        }

        /// <summary>
        /// Same effect as HideButtons with the sense reversed; the apply button is left alone by
        /// both.
        /// </summary>
        public bool SaveCancelVisible
        {
            set
            {
                save_button_mp.Visible = value;
                cancel_button_mp.Visible = value;
            }
        }

        public string TrafficSwitches
        {
            set { m.TrafficSwitches = value; }
        }

        private string log = string.Empty;
        /// <summary>
        /// Only "email" and "device" produce an action log entry on save or apply; any other value,
        /// including the empty default, logs nothing.
        /// </summary>
        public string Action
        {
            get { return this.log; }
            set { this.log = value; }
        }        

        public StyledButton SaveButton {
            get { return save_button_mp; }
        }
        /// <summary>
        /// Adding a handler unhooks the built-in save handler, so the page's handler replaces the
        /// default apply, log and redirect instead of running alongside it. Removing one puts the
        /// default back.
        /// </summary>
        public event EventHandler SaveClick {
            add { save_button_mp.Click -= new EventHandler(save_button_Click); save_button_mp.Click += value; }
            remove { save_button_mp.Click -= value; save_button_mp.Click += new EventHandler(save_button_Click); }
        }
        /// <summary>
        /// Same replacement rule as SaveClick, for the apply button.
        /// </summary>
        public event EventHandler ApplyClick {
            add { apply_button_mp.Click -= new EventHandler(apply_button_Click); apply_button_mp.Click += value; }
            remove { apply_button_mp.Click -= value; apply_button_mp.Click += new EventHandler(apply_button_Click); }
        }
        public StyledButton CancelButton {
            get { return cancel_button_mp; }
        }
        /// <summary>
        /// When nothing subscribes, cancel redirects to the return URL; once a handler is attached,
        /// no redirect happens here.
        /// </summary>
        public event EventHandler CancelClick;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Highlights the left menu entry that matches the current request path.
            SelectedLeftItem = Request.Path;

            // This will add a reference to the common.js to the head of the page since the embedded js of commom.js will only get inserted on the first subpage.
            this.Page.Header.Controls.Add(new LiteralControl("<script type=\"text/javascript\" src=\"../Javascript/common.js\"></script>"));
        }

        /// <summary>
        /// Default save handler: runs only while the page validates, applies the page, logs by
        /// Action, then leaves for the return URL.
        /// </summary>
        public void save_button_Click(object sender, EventArgs e)
        {
            // Smart navigation is turned off before the redirect or the re-rendered page, whether
            // or not validation passes.
            m.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                ((CWWBasePage)(this.Page)).Apply();
                // Logging comes after Apply, so a failing Apply leaves no log entry and no
                // redirect.
                if (Action == "email")
                {
                    CWWLib.ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_NETWORK", "SDE_EMAIL_EXTERNAL_SERVERS", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                }
                else if (Action == "device")
                {
                    CWWLib.ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", "SDE_DEVICE_BASED_ACCOUNTING7", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                }
                Response.Redirect(m_returnUrl);
            }
        }

        /// <summary>
        /// Same as save but stays on the page after applying, so the user can go on editing.
        /// </summary>
        public void apply_button_Click(object sender, EventArgs e)
        {
            m.DisableSmartNav = true;
            if (this.Page.IsValid)
            {
                ((CWWBasePage)(this.Page)).Apply();
                if (Action == "email")
                {
                    CWWLib.ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_NETWORK", "SDE_EMAIL_EXTERNAL_SERVERS", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                }
                else if (Action == "device")
                {
                    CWWLib.ActionLog.addActionLog(this.GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", "SDE_DEVICE_BASED_ACCOUNTING7", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
                }
            }
        }

        public void cancel_button_Click(object sender, EventArgs e)
        {
            if (CancelClick != null)
            {
                CancelClick(sender, e);
            }
            else
            {
                Response.Redirect(m_returnUrl);
            }
        }

        /// <summary>
        /// Server check that always passes; it exists so pages have a SaveValidator to hook or
        /// replace.
        /// </summary>
        protected void saveValidate(object source, ServerValidateEventArgs args)
        {
            args.IsValid = true;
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
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion  
    }
}
