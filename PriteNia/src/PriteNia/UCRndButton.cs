using System;
using System.Drawing;
using System.Windows.Forms;
namespace PriteNia
{
    public partial class UCRndButton : System.Windows.Forms.UserControl, System.Windows.Forms.IButtonControl
    {
        private bool m_IsDefault;
        private bool m_PageDefault;
        private DialogResult m_DialogResult;
        /// <summary>
        /// This hides Control.Click. Handlers attached through a Control or UserControl reference
        /// go to the inherited event, which clicks on the inner parts do not raise.
        /// </summary>
        public event RndButton_ClickEventHandler Click;

        public UCRndButton()
        {
            InitializeComponent();
            // The inner button is told it is not the default every time it takes focus. The
            // default look comes only from the PageDefault image set.
            this.buttonOK.GotFocus += new System.EventHandler(this.buttonOK_GotFocus);
        }



        /// <summary>
        /// While the button is disabled, setting this shows the disabled images whatever the value.
        /// The chosen look appears after re-enabling, on the next set or mouse leave.
        /// </summary>
        public bool PageDefault
        {
            get
            {
                return m_PageDefault;
            }
            set
            {
                m_PageDefault = value;
                if (Enabled)
                {
                    SetEnabledView(m_PageDefault);
                    if (Name == "buttonSelect") buttonOK.BackgroundImage = Properties.Resources.down_enabled;
                }
                else
                {
                    buttonOK.BackgroundImage = Properties.Resources.Disabled_Middle;
                    buttonOKLeft.BackgroundImage = Properties.Resources.Disabled_Left;
                    buttonOKRight.BackgroundImage = Properties.Resources.Disabled_Right;
                    if (Name == "buttonSelect") buttonOK.BackgroundImage = Properties.Resources.down_over;
                }
            }
        }

        public new DialogResult DialogResult
        {
            get
            {
                return m_DialogResult;
            }
            set
            {
                m_DialogResult = value;
            }
        }

        public new Image Image
        {
            get
            {
                return buttonOK.Image;
            }
            set
            {
                buttonOK.Image = value;
            }
        }

        public new ContentAlignment ImageAlign
        {
            get
            {
                return buttonOK.ImageAlign;
            }
            set
            {
                buttonOK.ImageAlign = value;
            }
        }

        public void NotifyDefault(bool value)
        {
            if (m_IsDefault != value)
            {
                m_IsDefault = value;
            }
        }

        /// <summary>
        /// CanSelect is false for a hidden or disabled control, so a programmatic or accept-key
        /// click raises nothing then.
        /// </summary>
        public void PerformClick()
        {

            if (CanSelect)
            {
                this.OnButtonClicked(EventArgs.Empty);
            }
        }


        protected void OnButtonClicked(EventArgs e)
        {
            if (this.Click != null)
                this.Click(this, e);
        }


        /// <summary>
        /// Text and Font forward to the inner button, since it fills the control and draws the
        /// caption.
        /// </summary>
        public override string Text
        {
            get
            {
                return buttonOK.Text;
            }
            set
            {
                buttonOK.Text = value;
            }
        }

        public override Font Font
        {
            get
            {
                return buttonOK.Font;
            }
            set
            {
                buttonOK.Font = value;
            }
        }


        private void buttonOK_Click(object sender, EventArgs e)
        {
            OnButtonClicked(e);
        }

        /// <summary>
        /// The control and each of its three parts are wired here. Moving between parts fires leave
        /// then enter, and the hover images are set again each time.
        /// </summary>
        private void UCRndButton_MouseEnter(object sender, EventArgs e)
        {
            if (!PageDefault)
            {
                buttonOK.BackgroundImage = Properties.Resources.Over_Middle;
                buttonOKLeft.BackgroundImage = Properties.Resources.Over_Left;
                buttonOKRight.BackgroundImage = Properties.Resources.Over_Right;
            }
            else
            {
                buttonOK.BackgroundImage = Properties.Resources.OverDefault_Middle;
                buttonOKLeft.BackgroundImage = Properties.Resources.OverDefault_Left;
                buttonOKRight.BackgroundImage = Properties.Resources.OverDefault_Right;
            }
            // Only an instance whose Name is exactly this string swaps its foreground image on
            // hover.
            if (Name == "buttonSelectNew") buttonOK.Image = Properties.Resources.down_over;
            buttonOK.ForeColor = Color.FromArgb(74, 78, 86);
        }

        private void UCRndButton_MouseLeave(object sender, EventArgs e)
        {
            // A disabled button keeps its current background images; only the text colour and
            // image are reset.
            if (Enabled)
            {
                SetEnabledView(PageDefault);
            }
            if (Name == "buttonSelectNew") buttonOK.Image = Properties.Resources.down_enabled;
            buttonOK.ForeColor = Color.White;
        }

        private void SetEnabledView(bool isPageDefault)
        {
            if (!isPageDefault)
            {
                buttonOK.BackgroundImage = Properties.Resources.Blue_Middle;
                buttonOKLeft.BackgroundImage = Properties.Resources.Blue_Left;
                buttonOKRight.BackgroundImage = Properties.Resources.Blue_Right;
            }
            else
            {
                buttonOK.BackgroundImage = Properties.Resources.BlueDefault_Middle;
                buttonOKLeft.BackgroundImage = Properties.Resources.BlueDefault_Left;
                buttonOKRight.BackgroundImage = Properties.Resources.BlueDefault_Right;
            }
        }

        private void buttonOK_GotFocus(object sender, EventArgs e)
        {
            buttonOK.NotifyDefault(false);
        }
        
       
    }
}
