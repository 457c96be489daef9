using System;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Text box with a label. Its text and display mode pass straight through to the inner
    /// CWWTextBox.
    /// </summary>
    public class LabeledTextBox : LabeledContainer
    {
        private const string InternalTextBoxID = "internalTextBox";

        CWWTextBox internalTextBox = new CWWTextBox();
        public LabeledTextBox()
            : base()
        {
        }

        protected override ContentContainer CreateContentContainer()
        {
            ContentContainer c = new ContentContainer();
            // Creating the children later sets this fixed ID again, which undoes the ID given in
            // OnInit.
            internalTextBox.ID = InternalTextBoxID;
            c.Controls.Add(internalTextBox);
            return c;
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // After init, set the control ID to its ClientID to avoid issues with a change in ClientIDMode generation
            this.internalTextBox.ID = this.UniqueID.Replace("$", "_") + "_internalTextBox";  
        }

        public String Text
        {
            get
            {
                return internalTextBox.Text;
            }
            set
            {
                internalTextBox.Text = value;
            }
        }

        public bool IsDisplayMode
        {
            get
            {
                return internalTextBox.IsDisplayMode;
            }
            set
            {
                internalTextBox.IsDisplayMode = value;
            }
        }

        public TextBox TextBox
        {
            get { return internalTextBox; }
        }

        //A simple wrapper to expose the clientID to the outside world.  
        public string ControlID
        {
            get{
                // Gives the rendered client ID of the inner text box, so client script can refer
                // to it.
                return this.internalTextBox.ClientID;
            }
        }

        public int TextBoxColumns
        {
            get { return internalTextBox.Columns; }
            set { internalTextBox.Columns = value; }
        }

        public Unit TextBoxWidth
        {
            get { return internalTextBox.Width; }
            set { internalTextBox.Width = value; }
        }

        public int TextBoxMaxLength
        {
            get { return internalTextBox.MaxLength; }
            set { internalTextBox.MaxLength = value; }
        }
    }
}
