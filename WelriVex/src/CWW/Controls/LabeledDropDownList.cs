using System;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Drop-down list with a label. A width is applied only when its value is greater than zero.
    /// </summary>
    public class LabeledDropDownList : LabeledContainer
    {
        private const string InternalDropDownListID = "internalDropDownList";

        CWWDropDownList internalDropDownList = new CWWDropDownList();
        public LabeledDropDownList()
            : base()
        {
        }

        protected override ContentContainer CreateContentContainer()
        {
            ContentContainer c = new ContentContainer();
            internalDropDownList.ID = InternalDropDownListID;
            if (this.DropDownWidth.Value > (double)0)
            {
                this.internalDropDownList.Width = this.DropDownWidth;
            }
            c.Controls.Add(internalDropDownList);
            return c;
        }

        public CWWDropDownList DropDownList
        {
            get { return internalDropDownList; }
        }

        public Unit DropDownWidth
        {
            get
            {
                return this.internalDropDownList.Width;
            }
            set
            {
                this.internalDropDownList.Width = value;
            }
        }


        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The fixed ID set in CreateContentContainer is replaced here with one built from this
            // control's unique ID, with '$' changed to '_', which keeps it unique on the page.
            this.internalDropDownList.ID = this.UniqueID.Replace("$", "_") + "_internalDropDownList";
        }
    }
}
