using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using E_DISCOVERY_APPLICABILITY = Obrefen.CWW.Discovery.ComputerDiscovery.E_DISCOVERY_APPLICABILITY;


namespace Obrefen.CWW
{
    /// <summary>
    /// Summary description for ucDiscoveryApplicability.
    /// </summary>
    public partial class discoveryApplicability : CWWBaseControl
    {
        #region HTML controls and controls

        protected discoverySnmpDependency discoverySnmpDependency;
        #endregion

        #region properties

        private NamedDiscMethod m_namedMethod;
        public Obrefen.CWW.CWWLib.NamedDiscMethod NamedMethod
        {
            get { return m_namedMethod; }

            set { m_namedMethod = value; }
        }
        public bool ShowSnmpDependency
        {
            get
            {
                return this.discoverySnmpDependency.Visible;
            }

            set
            {
                this.discoverySnmpDependency.Visible = value;
            }
        }
        #endregion

        #region page events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.discoverySnmpDependency.NamedMethod = this.NamedMethod;
        }
        #endregion

        /// <summary>
        /// Applying always resets the method's applicability to unknown and reports success.
        /// </summary>
        public override bool OnApply()
        {
            NamedMethod.Applicability = E_DISCOVERY_APPLICABILITY.DISCOVERY_APPLICABILITY_UNKNOWN;
            return true;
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
