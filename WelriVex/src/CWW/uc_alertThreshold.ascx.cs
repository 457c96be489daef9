using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// Wraps two timespan inputs for the leading and trailing alert thresholds. The footnotes are
    /// numbered only when both inputs are shown.
    /// </summary>
    public class uc_alertThreshold : CWWBaseControl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boundBox;
        protected global::Obrefen.VELVELIN.uc_timespan uc_timespan1;
        protected global::Obrefen.VELVELIN.uc_timespan uc_timespanTrailingEdge;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;


        public bool IsValid
        {
            get
            {
                // The trailing input counts toward validity only while it is visible, so a hidden,
                // unfilled trailing field never blocks the page.
                bool result = uc_timespan1.IsValid;
                if (uc_timespanTrailingEdge.Visible)
                {
                    result = result && uc_timespanTrailingEdge.IsValid;
                }

                return result;
            }
        }
        /// <summary>
        /// Setting this rebuilds the labels and footnotes as well as the visibility. Reading it
        /// reports only whether the trailing input is visible.
        /// </summary>
        public bool TailingEdgeVisible
        {
            get
            {
                return uc_timespanTrailingEdge.Visible;
            }
            set
            {
                SetUpLabelsAndFootNotes(value);
            }
        }

        /// <summary>
        /// With two inputs, the labels and notes carry matching [1] and [2] markers. With one
        /// input, the markers are dropped and the second note is hidden.
        /// </summary>
        private void SetUpLabelsAndFootNotes(bool secondFootnote)
        {
            uc_timespanTrailingEdge.Visible = secondFootnote;
            BoundBox_Foot_Note2.Visible = secondFootnote; 
            if (secondFootnote)
            {
                uc_timespan1.Label = getString("SDE_LEADING_THRESHOLD") + " [1]";
                uc_timespanTrailingEdge.Label = getString("SDE_TRAILING_THRESHOLD") + " [2]";
                BoundBox_Foot_Note1.Text = "[1] " + getString("SDE_AMOUNT_TIME_PRODNAME");
                BoundBox_Foot_Note2.Text = "[2] " + getString("SDE_AMOUNT_TIME_PRODNAME1");
            }
            else
            {
                uc_timespan1.Label = getString("SDE_LEADING_THRESHOLD");
                uc_timespanTrailingEdge.Label = getString("SDE_TRAILING_THRESHOLD");
                BoundBox_Foot_Note1.Text = getString("SDE_AMOUNT_TIME_PRODNAME");
                
            }

           
        }

       
        public int LeadingEdgeThresholdValue
        {
            get
            {
                return uc_timespan1.ValueAsInt;
            }
            set
            {
                uc_timespan1.ValueAsInt = value;
            }

        }

        public TimeSpanUnits LeadingEdgeThresholdUnits
        {
            get
            {
                return uc_timespan1.Units;
            }
            set
            {
                uc_timespan1.Units = value;
            }
        }

        public Unit Width
        {
            set
            {
                boundBox.Width = value;
            }
        }

        public int TrailingEdgeThresholdValue
        {
            get
            {
                return uc_timespanTrailingEdge.ValueAsInt;
            }
            set
            {
                uc_timespanTrailingEdge.ValueAsInt = value;
            }
        }
        public TimeSpanUnits TrailingEdgeThresholdUnits
        {
            get
            {
                return uc_timespanTrailingEdge.Units;
            }
            set 
            {
                uc_timespanTrailingEdge.Units = value;
            }

        }

        public uc_alertThreshold()
        {
            // Init is wired here so the labels and footnotes exist before the hosting page sets
            // TailingEdgeVisible or loads values.
            this.Init += new EventHandler(Page_Init);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Minimums are set only on the first load. On postback the timespan controls are
            // expected to keep them.
            if (!this.Page.IsPostBack)
            {
                //topline
                uc_timespan1.MinutesMin = 0;
                uc_timespan1.HoursMin = 0;
                uc_timespan1.DaysMin = 0;

                //bottomline
                uc_timespanTrailingEdge.MinutesMin = 0;
                uc_timespanTrailingEdge.HoursMin = 0;
                uc_timespanTrailingEdge.DaysMin = 0 ;
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            InitializeComponent();
            // Starts in the two-threshold layout. A host that sets TailingEdgeVisible to false
            // after Init switches it to one threshold.
            SetUpLabelsAndFootNotes(true);
        }

        private void InitializeComponent()
		{    

		}
    }
}
