using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.Discovery;

namespace Obrefen.CWW
{
    public partial class uc_discovery_hops : CWWBaseControl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radLimit;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_LimitTitle;
        protected System.Web.UI.HtmlControls.HtmlInputText txtLimitValue;
        protected System.Web.UI.HtmlControls.HtmlInputHidden hidLimitValue;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_LimitUnitsTitle;
        protected System.Web.UI.WebControls.CustomValidator validLimitValue;
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radAll;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_AllTitle;

        private Obrefen.CWW.CWWLib.NamedDiscMethod m_namedMethod;
        private string m_strSectionTitle = "X";
        private string m_strLimitTitle = "X";
        private int m_iLimitValue = -1;
        private string m_strLimitUnitsTitle = "X";
        private string m_strAllTitle = "X";

        public uc_discovery_hops()
        {
            Init += new System.EventHandler(Page_Init);
        }

        #region Web Form Designer generated code

        #region Properties
        public string SectionTitle
        {
            get { return m_strSectionTitle; }
            set { m_strSectionTitle = value; }
        }

        public string LimitTitle
        {
            get { return m_strLimitTitle; }
            set { m_strLimitTitle = value; }
        }

        public string LimitUnitsTitle
        {
            get { return m_strLimitUnitsTitle; }
            set { m_strLimitUnitsTitle = value; }
        }

        public string AllTitle
        {
            get { return m_strAllTitle; }
            set { m_strAllTitle = value; }
        }

        public Obrefen.CWW.CWWLib.NamedDiscMethod NamedMethod
        {
            get { return m_namedMethod; }
            set { m_namedMethod = value; }
        }
        #endregion

        /// <summary>
        /// -1 means no hop limit. That value selects "all" and disables the number box. Any other
        /// value selects "limit".
        /// </summary>
        private void EnableDlgControls()
        {
            radAll.Checked = -1 == m_iLimitValue;
            radLimit.Checked = !radAll.Checked;
            txtLimitValue.Disabled = radAll.Checked;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)boxHead).Text = m_strSectionTitle;
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)label_LimitTitle).Text = LangObject.getString(LangID, m_strLimitTitle);
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)label_LimitUnitsTitle).Text = LangObject.getString(LangID, m_strLimitUnitsTitle);
                ((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text)label_AllTitle).Text = LangObject.getString(LangID, m_strAllTitle);

                // The loaded hop count is kept in a hidden field because m_iLimitValue is not
                // preserved between requests. ValidHops reads it back from there.
                m_iLimitValue = NamedMethod.HopCount;
                hidLimitValue.Value = m_iLimitValue.ToString();

                EnableDlgControls();
                // When there is no limit, the box shows 0 instead of -1.
                if (-1 == m_iLimitValue)
                    txtLimitValue.Value = "0";
                else
                    txtLimitValue.Value = m_iLimitValue.ToString();
            }
        }

        public override bool OnApply()
        {
            // OnApply writes m_iLimitValue, which only holds the posted choice if ValidHops ran
            // earlier in the same request and succeeded.
            NamedMethod.HopCount = m_iLimitValue;

            return true;
        }

        protected void Page_Init(System.Object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Accepts 0 to 15 hops when "limit" is chosen and stores -1 for "all". The hidden field
        /// and the controls are updated only when the value is valid.
        /// </summary>
        public void ValidHops(Object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            try // this try for final catch-all for catching input values and/or structruing errors 
            {
                // The box is re-enabled before checking, so it is not left disabled after "all" is
                // switched to "limit".
                txtLimitValue.Disabled = false;

                m_iLimitValue = Convert.ToInt32(hidLimitValue.Value);
                int newValue = 0;

                if (radLimit.Checked)
                {
                    // Get Limit Value
                    try
                    {
                        // If the text does not parse, newValue stays 0. That passes the range
                        // test, but the validator is already false, so nothing is committed.
                        newValue = Convert.ToInt32(txtLimitValue.Value);
                    }
                    catch
                    {
                        validLimitValue.IsValid = false;
                        validLimitValue.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_VALUE_MUST_BE"), IconType.Error);
                        args.IsValid = false;
                    }

                    // Check range
                    if (newValue < 0 || newValue > 15)
                    {
                        validLimitValue.IsValid = false;
                        validLimitValue.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_HOPS_MUST_BE"), IconType.Error);
                        args.IsValid = false;
                    }
                }
                else
                    newValue = -1;
                // commit new value if all is OK
                if (validLimitValue.IsValid)
                {
                    m_iLimitValue = newValue;
                    hidLimitValue.Value = m_iLimitValue.ToString();

                    EnableDlgControls();
                    if (-1 == m_iLimitValue)
                        txtLimitValue.Value = "0";
                    else
                        txtLimitValue.Value = m_iLimitValue.ToString();
                }

            }
            catch (System.Exception) // final catch-all for catching input values and/or structruing errors
            {
                // Any other error, such as a non-numeric hidden value, fails validation without
                // setting a message on the validator.
                args.IsValid = false;
            }

        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
