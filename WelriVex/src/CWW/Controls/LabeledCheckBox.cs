using System;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Check box with a label. In display mode a label with the Yes/No key is shown instead of the
    /// box.
    /// </summary>
    public class LabeledCheckBox : LabeledContainer
    {
        private const string InternalCheckBoxID = "internalCheckBox";

        /// <summary>
        /// Created with the control, so Checked can be read and set before the children are built.
        /// </summary>
        CWWCheckBox internalCheckBox = new CWWCheckBox();
        public LabeledCheckBox()
            : base()
        {
        }

        protected override ContentContainer CreateContentContainer()
        {
            ContentContainer c = new ContentContainer();
            // Display mode must be set before the children are created; changing it later does not
            // rebuild them.
            if (_IsDisplayMode)
            {
                StyledLabel lbl = new StyledLabel();
                lbl.Type = Obrefen.Gardetra.WidgetsServerControls.LabelType.Explanatory;
                // Shows the key as its text; no lookup is done here.
                lbl.Text = (internalCheckBox.Checked)?"SDE_YES":"SDE_NO";
                c.Controls.Add(lbl);
            }
            else
            {
                internalCheckBox.ID = InternalCheckBoxID;
                c.Controls.Add(internalCheckBox);
            }
            return c;
        }

        public CheckBox CheckBox
        {
            get { return internalCheckBox; }
        }

        private string _DisplayModeText = "";
        public string DisplayModeText
        {
            get
            {
                return _DisplayModeText;
            }
            set
            {
                _DisplayModeText = value;
            }
        }

        private bool _IsDisplayMode = false;
        public bool IsDisplayMode
        {
            get
            {
                return _IsDisplayMode;
            }
            set
            {
                _IsDisplayMode = value;
            }
        }
        public bool Checked
        {
            get
            {
                return internalCheckBox.Checked;
            }
            set
            {
                internalCheckBox.Checked = value;
            }
        }
    }
}
