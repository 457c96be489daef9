namespace Obrefen.CWW.Controls
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using MimeZo.SecurityProvider;
    using Obrefen.Gardetra.WidgetsServerControls;

    using CheckBox = System.Web.UI.WebControls.CheckBox;

    /// <summary>
    /// Check box that renders as a Yes/No span in display mode in place of the input.
    /// </summary>
    public class CWWCheckBox : CheckBox, ICWWDisplayModeControl
    {
        #region inherited

        public CWWCheckBox()
        {
        }

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            // An invisible control renders nothing in either mode.
            if (!this.Visible) return;

            if (this.IsDisplayMode)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.DisplayModeLabelClientID);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, this.LabelType.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                if (this.Checked)
                {
                    // This cast needs the hosting page to implement ILangInfo, or it throws at
                    // render time.
                    writer.Write(((ILangInfo)this.Page).getString("SDE_YES"));
                }
                else
                {
                    writer.Write(((ILangInfo)this.Page).getString("SDE_NO"));
                }
                writer.RenderEndTag();
                return;
            }

            base.Render(writer);
        }
        public override bool Checked
        {
            get
            {
                return base.Checked;
            }
            set
            {
                base.Checked = value;
            }
        }
        #endregion inherited

        public LabelType LabelType
        {
            get
            {
                object o = ViewState["LabelType"];
                if (o != null)
                    return (LabelType)o;
                // Explanatory is the style used when none has been set.
                return LabelType.Explanatory;
            }
            set
            {
                ViewState["LabelType"] = value;
            }
        }
        public bool IsDisplayMode
        {
            get
            {
                object o = ViewState["IsDisplayMode"];
                // Counts as false until it is set explicitly.
                return (o != null) && ((bool)o);
            }
            set
            {
                ViewState["IsDisplayMode"] = value;
            }
        }

        /// <summary>
        /// A check box always has a value to show, so this is always empty and any value set is
        /// dropped.
        /// </summary>
        public string EmptyValue
        {
            get
            {
                return string.Empty;
            }
            set
            {
            }
        }

        /// <summary>
        /// Same suffix as the other display-mode controls, so client script can find the span by a
        /// fixed rule.
        /// </summary>
        public string DisplayModeLabelClientID
        {
            get { return this.ClientID + "_StyledLabel"; }
        }
    }
}
