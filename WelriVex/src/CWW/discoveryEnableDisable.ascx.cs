using System;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// On/off radio pair for discovery. The initial state comes from whether the default IP Easy
    /// discovery event has an active schedule.
    /// </summary>
    public class discoveryEnableDisable : CWWBaseControl
    {
        protected BoundBox Boundbox1;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;
        protected HtmlInputRadioButton radioOn;
        protected StyledLabel Styledlabel16;
        protected HtmlInputRadioButton radioOff;
        protected StyledLabel Styledlabel17;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                var scheduler = getScheduler();
                // This key must match the event name used in discoveryEasy1, which is
                // DefaultIPEasyName followed by "-Discovery".
                var eventKey = new DiscoveryUI(GS).DefaultIPEasyName + "-Discovery";
                bool discoveryScheduled = false;
                scheduler.GetEventInterval(eventKey, ref discoveryScheduled);

                // FW 3.0 - A new radio button tp enable and disable discovery is added in handle the UI state 
                if (discoveryScheduled)
                    radioOn.Checked = true;
                else
                    radioOff.Checked = true;
            }
        }
        /// <summary>
        /// Each setter adds an onclick attribute. Attributes.Add replaces any value already there,
        /// so only the last script set is kept.
        /// </summary>
        public string EnableJavaScript
        {
            set
            {
                radioOn.Attributes.Add("onclick", value);
            }
        }
        public string DisableJavaScript
        {
            set
            {
                radioOff.Attributes.Add("onclick", value);
            }
        }
        public bool DiscoveryEnabled
        {
            get
            {
                return radioOn.Checked;
            }
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///        Required method for Designer support - do not modify
        ///        the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
