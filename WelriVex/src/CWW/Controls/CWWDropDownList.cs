namespace Obrefen.CWW.Controls
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using MimeZo.SecurityProvider;
    using Obrefen.Gardetra.WidgetsServerControls;
    using DropDownList = System.Web.UI.WebControls.DropDownList;

    /// <summary>
    /// Drop-down list that renders as an escaped text span in display mode.
    /// </summary>
    public class CWWDropDownList : DropDownList, ICWWDisplayModeControl
    {
        public string DisplayModeLabelClientID
        {
            get { return this.ClientID + "_StyledLabel"; }
        }

        /// <summary>
        /// When not empty, this text wins over the selected item in display mode.
        /// </summary>
        protected string _TextValue = "";
        public string TextValue
        {
            get
            {
                return this._TextValue;
            }
            set
            {
                this._TextValue = value;
            }
        }



        public CWWDropDownList()
        {
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!this.Visible) return;

            if (this.IsDisplayMode)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_StyledLabel"); 
                writer.AddAttribute(HtmlTextWriterAttribute.Class, this.LabelType.ToString()); // style of the span 
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                // Order of choice: TextValue, then the selected item's text, then EmptyValue when
                // there is no selection or it has no text.
                if (this._TextValue.Length > 0)
                {
                    writer.Write(SecurityCommon.Escape(this._TextValue));
                }
                else if (this.SelectedItem != null)
                {
                    if (string.IsNullOrEmpty(this.SelectedItem.Text))
                    {
                        writer.Write(SecurityCommon.Escape(this.EmptyValue));
                    }
                    else
                    {
                        writer.Write(SecurityCommon.Escape(this.SelectedItem.Text));
                        // Caches the shown text, so later renders in this request show it even if
                        // the selection changes; it is not kept in view state.
                        this._TextValue = this.SelectedItem.Text; 
                    }
                }
                else
                {
                    writer.Write(SecurityCommon.Escape(this.EmptyValue));
                }
                writer.RenderEndTag();
                return;
            }

            base.Render(writer);
        }


        #region ICWWControl  members

        public LabelType LabelType
        {
            get
            {
                object o = ViewState["LabelType"];
                if (o != null)
                    return (LabelType)o;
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
                return (o != null) && ((bool)o);
            }
            set
            {
                ViewState["IsDisplayMode"] = value;
            }
        }

        public string EmptyValue
        {
            get
            {
                // Text shown in display mode when there is nothing to show; defaults to empty.
                object o = ViewState["EmptyValue"];
                if (o != null)
                    return o.ToString();
                return string.Empty;
            }
            set
            {
                ViewState["EmptyValue"] = value;
            }
        }


        #endregion
    }
}
