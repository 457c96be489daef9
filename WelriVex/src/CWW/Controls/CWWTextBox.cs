using System;
using Obrefen.CWW.CWWLib;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using System.Globalization;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Text box with optional numeric checks in the browser and a read-only span in display mode.
    /// </summary>
    public class CWWTextBox : TextBox, ICWWDisplayModeControl
    {
        public string DisplayModeLabelClientID
        {
            get { return this.ClientID + "_StyledLabel"; }
        }

        public CWWTextBox()
        {
        }

        public string GetRegex()
        {
            if (_TextType == EnumTextType.Numeric)
            {
                if (_NumericMode == NumericMode.Decimal)
                {
                    // The regex is written with '.', so the current culture's separator is put in
                    // its place; for example "1,5" is accepted under a comma culture.
                    return this._RegexDecimal.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                }
                else return this._RegexNumber;
            }

            return string.Empty;
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (_TextType == EnumTextType.Numeric)
            {
                // Numeric boxes always get 8 columns here, which overrides any Columns value set
                // earlier.
                Columns = 8;
                if (_NumericMode == NumericMode.Decimal)
                {

                    // The regex becomes a JavaScript literal inside /.../, and the bounds go in as
                    // plain numbers. The defaults are the full Int64 range.
                    Attributes.Add("onKeyPress", String.Format("return NumericBox_OnKeyPress(event, /{0}/,{1},{2});", _RegexDecimal.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), _MinValue, _MaxValue));

                }
                else
                {
                    Attributes.Add("onKeyPress", String.Format("return NumericBox_OnKeyPress(event, /{0}/,{1},{2});", _RegexNumber, _MinValue, _MaxValue));
                }

                // The change check is only wired up when a bound is positive. With a negative
                // MaxValue and the default MinValue, no change check is added.
                if (_MinValue > 0 || _MaxValue > 0)
                {
                    if (_NumericMode == NumericMode.Decimal)
                    {
                        Attributes.Add("OnChange", String.Format("return NumericBox_OnChange(event, /{0}/,{1},{2});", _RegexDecimal.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator), _MinValue, _MaxValue));
                    }
                    else
                    {
                        Attributes.Add("OnChange", String.Format("return NumericBox_OnChange(event, /{0}/,{1},{2});", _RegexNumber, _MinValue, _MaxValue));
                    }
                }

            }
            base.OnPreRender(e);
        }

        // only regex is on client side
        private string _RegexNumber = @"^\d*$";
        // the decimal part is optional, so non-decimal values are allowed too
        private string _RegexDecimal = @"(^\d*\.?\d*[0-9]+\d*$)|(^[0-9]+\d*\.\d*$)";
        private long _MaxValue = Int64.MaxValue;
        private long _MinValue = Int64.MinValue;

        #region inherited

        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            if (!this.Visible) return;

            if (this.IsDisplayMode)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, this.ClientID + "_StyledLabel");
                writer.AddAttribute(HtmlTextWriterAttribute.Class, this.LabelType.ToString());

                writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "relative");
                writer.AddStyleAttribute(HtmlTextWriterStyle.VerticalAlign, "text-bottom");
                writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, "bottom");


                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                if (string.IsNullOrEmpty(Text))
                {
                    // An empty text shows EmptyValue so the span is not blank.
                    writer.Write(SecurityCommon.Escape(EmptyValue));
                }
                else
                {
                    writer.Write(SecurityCommon.Escape(Text));
                }
                writer.RenderEndTag();
                return;
            }
            base.Render(writer);
        }

        #endregion inherited
        #region public properties

        public NumericMode NumericMode
        {
            get
            {
                return _NumericMode;
            }
            set
            {
                _NumericMode = value;
            }
        }

        public long MaxValue
        {
            get
            {
                return _MaxValue;
            }
            set
            {
                _MaxValue = value;
            }
        }

        public long MinValue
        {
            get
            {
                return _MinValue;
            }
            set
            {
                _MinValue = value;
            }
        }

        private EnumTextType _TextType;
        public EnumTextType TextType
        {
            get
            {
                return _TextType;
            }
            set
            {
                _TextType = value;
            }
        }

        /// <summary>
        /// Stored in view state, so it survives postback, unlike the numeric settings, which live
        /// in fields and must be set again on every request.
        /// </summary>
        public String Key
        {
            get
            {
                return (String)this.ViewState["KeyViewStateID"];
            }
            set
            {
                this.ViewState["KeyViewStateID"] = value;
            }
        }

        private NumericMode _NumericMode;

        #endregion public properties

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

        /// <summary>
        /// ReadOnly is linked to display mode, so setting ReadOnly shows a span instead of a
        /// read-only input.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return IsDisplayMode;
            }
            set
            {
                IsDisplayMode = value;
            }
        }
    }


}
