using System;
using System.Text;
using System.Web.UI;
using Obrefen.Gardetra.WidgetsServerControls;
using ButtonType = Obrefen.Gardetra.WidgetsServerControls.ButtonType;
using Obrefen.CWW.CWWLib;
using System.Web.UI.WebControls;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Renders a Test button with a status image and label; clicking it runs the client-side
    /// TestConnection function, which reads the related input controls by their client IDs.
    /// </summary>
    public class TestConnectionCtrl : CWWConfigSetBaseCtrl
    {
        #region Properties

        private bool _AlignTextOnRight;

        public bool AlignTextOnRight
        {
            get { return _AlignTextOnRight; }
            set { _AlignTextOnRight = value; }
        }

        /// <summary>
        /// When true, the server type control ID is passed to the script; otherwise null is passed
        /// and the fixed Type is used.
        /// </summary>
        private bool _DynamicServerType;

        public bool DynamicServerType
        {
            get { return _DynamicServerType; }
            set { _DynamicServerType = value; }
        }

        /// <summary>
        /// Passed to the script as a quoted string, so the client receives the number as text.
        /// </summary>
        private int _Type;

        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Each *CtrlID property holds the client ID of a page element; the value is written
        /// verbatim inside single quotes in the script, so an ID containing a quote breaks the
        /// call.
        /// </summary>
        public string ErrorStringCtrlID
        {
            get
            {
                 return _ErrorStringCtrlID;
            }
            set
            {
                _ErrorStringCtrlID = value;
            }
        }

        public string ServerCtrlID
        {
            get
            {
                return _ServerCtrlID;
            }
            set
            {
                _ServerCtrlID = value;
            }
        }

        public string PortCtrlID
        {
            get
            {
                return _PortCtrlID;
            }
            set
            {
                _PortCtrlID = value;
            }
        }

        public string LoginCtrlID
        {
            get
            {
                return _LoginCtrlID;
            }
            set
            {
                _LoginCtrlID = value;
            }
        }

        public string PassCtrlID
        {
            get
            {
                return _PassCtrlID;
            }
            set
            {
                _PassCtrlID = value;
            }
        }

        public string VerPassCtrlID
        {
            get
            {
                return _VerPassCtrlID;
            }
            set
            {
                _VerPassCtrlID = value;
            }
        }

        /// <summary>
        /// SSL, share name, system path and script name IDs are optional: an empty value is sent as
        /// JavaScript null rather than an empty string.
        /// </summary>
        public string SSLCtrlID
        {
            get
            {
                return _SSLCtrlID;
            }
            set
            {
                _SSLCtrlID = value;
            }
        }

        public string ShareNameCtrlID
        {
            get
            {
                return _ShareNameCtrlID;
            }
            set
            {
                _ShareNameCtrlID = value;
            }
        }

        public string SystemPathCtrlID
        {
            get
            {
                return _SystemPathCtrlID;
            }
            set
            {
                _SystemPathCtrlID = value;
            }
        }




        public string ScriptNameCtrlID
        {
            get
            {
                return _ScriptNameCtrlID;
            }
            set
            {
                _ScriptNameCtrlID = value;
            }
        }

        public string ServerTypeCtrlID
        {
            get
            {
                return _ServerTypeCtrlID;
            }
            set
            {
                _ServerTypeCtrlID = value;
            }
        }

        #endregion

        #region Control Members

        private StyledLabel _StatusLabel = new StyledLabel("SDE_NOT_TESTED");
        private StyledButton _TestButton = new StyledButton("SDE_TEST");
        private Image _StatusImage = new Image();
        private string _ErrorStringCtrlID = "";
        private string _ServerCtrlID = "";
        private string _PortCtrlID = "";
        private string _LoginCtrlID = "";
        private string _PassCtrlID = "";
        private string _VerPassCtrlID = "";
        private string _ServerTypeCtrlID = "";
        private string _SSLCtrlID = "";
        private string _ShareNameCtrlID = "";
        private string _SystemPathCtrlID = "";
        private string _ScriptNameCtrlID = "";

        #endregion

        #region Methods

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The control is hidden entirely in the device properties mode, but it still builds
            // its children.
            Visible = (ModeType != ModeType.DeviceProperties);
            EnableViewState = true;
            // Starts in the warning state to match the "not tested" label until the script
            // replaces both.
            _StatusImage.ImageUrl = Page.ResolveUrl("~/images/warning.gif");
            _TestButton.Type = ButtonType.PopUp;
            _TestButton.Action = ButtonAction.JavaScript;
            _StatusLabel.Type = LabelType.BodyRed;
            Controls.Add(_StatusImage);
            Controls.Add(_StatusLabel);
            Controls.Add(_TestButton);
        }

        /// <summary>
        /// Argument order must match the TestConnection signature exactly; adding or reordering a
        /// parameter here without changing the script shifts every later argument.
        /// </summary>
        private string BuildJavascript()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("TestConnection('" + getString("SDE_VERIFYING") + "','");
            sb.Append(LangID + "','");
            sb.Append(_Type + "','");
            sb.Append(_StatusImage.ClientID + "','");
            sb.Append(_StatusLabel.ClientID + "','");
            sb.Append(_ErrorStringCtrlID + "','");
            sb.Append(_ServerCtrlID + "','");
            sb.Append(_PortCtrlID + "','");
            sb.Append(_LoginCtrlID + "','");
            sb.Append(_PassCtrlID + "','");
            // The quote is closed without reopening because the optional IDs that follow write
            // their own quotes or null.
            sb.Append(_VerPassCtrlID + "',");
            sb.Append((!string.IsNullOrEmpty(_SSLCtrlID) ? "'" + _SSLCtrlID + "'" : "null") + ",");
            sb.Append((!string.IsNullOrEmpty(_ShareNameCtrlID) ? "'" + _ShareNameCtrlID + "'" : "null") + ",");
            sb.Append((!string.IsNullOrEmpty(_SystemPathCtrlID) ? "'" + _SystemPathCtrlID + "'" : "null") + ",");
            sb.Append((!string.IsNullOrEmpty(_ScriptNameCtrlID) ? "'" + _ScriptNameCtrlID + "'" : "null") + ",'");
            // The image folder URL lets the script swap the status icon without knowing the
            // application root.
            sb.Append(Page.ResolveUrl("~/images/") + "',");
            sb.Append((DynamicServerType ? ("'" + _ServerTypeCtrlID +"'") : "null") + ");");

            return sb.ToString();
        }

        /// <summary>
        /// Built in PreRender rather than OnInit because child ClientIDs and the configured IDs are
        /// only final once the page tree and properties are set.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            _TestButton.JavaScript = BuildJavascript();
        }

        #region Rendering

        protected override void Render(HtmlTextWriter writer)
        {
            // Both layouts use the same cells; only the table alignment and the button position
            // differ (button first here, last otherwise).
            if (_AlignTextOnRight)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
                writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "1");
                writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "left");
                // The table carries this control's ClientID so script can address the whole block.
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
                writer.RenderBeginTag(HtmlTextWriterTag.Table);

                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);

                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                _TestButton.RenderControl(writer);
                writer.RenderEndTag();  //TD

                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                _StatusImage.RenderControl(writer);
                writer.RenderEndTag();  //TD

                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                _StatusLabel.RenderControl(writer);
                writer.RenderEndTag();  //TD

                writer.RenderEndTag();  //TR

                writer.RenderEndTag();  //TABLE 
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "1");
                writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "1");
                writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
                writer.RenderBeginTag(HtmlTextWriterTag.Table);

                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);

                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                _StatusImage.RenderControl(writer);
                writer.RenderEndTag();  //TD

                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                _StatusLabel.RenderControl(writer);
                writer.RenderEndTag();  //TD


                writer.AddAttribute(HtmlTextWriterAttribute.Valign, "middle");
                writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                _TestButton.RenderControl(writer);
                writer.RenderEndTag();  //TD

                writer.RenderEndTag();  //TR

                writer.RenderEndTag();  //TABLE
            }
        }

        #endregion

        #endregion

    }
}
