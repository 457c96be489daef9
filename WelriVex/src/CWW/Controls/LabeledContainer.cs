/*
 * Builds a composite control that pairs a styled label with templated content and a custom
 * validator. CreateChildControls instantiates the Content template into a ContentContainer, moves
 * its children into the content panel, appends the validator, then adds the label and content
 * panels in an order set by LabelOnLeft. OnPreRender adds an optional note label and calls
 * ApplyFormatting for the display and float styles. Label text, type and asterisk pass straight
 * through to the label field, and the validator settings to the validator field, so they can be
 * set before the child controls exist.
 */
using System;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI;

namespace Obrefen.CWW.Controls
{
    /// <summary>
    /// Label and content placed side by side, with a validator after the content.
    /// </summary>
    public class LabeledContainer : CompositeControl
    {
        private ContentContainer contentContainer;
        private int labelWidth;
        private ITemplate contentTemplate;
        /// <summary>
        /// Created with the control, so the pass-through properties below can be set from markup
        /// before CreateChildControls runs.
        /// </summary>
        protected StyledLabel label = new StyledLabel();
        protected Panel labelPanel = new Panel();
        protected Panel contentPanel = new Panel();
        /// <summary>
        /// Added to the content panel even when there is no Content template.
        /// </summary>
        protected CustomValidator validator = new CustomValidator();
        /// <summary>
        /// Kept in a field, not view state, so a false BreakAfter must be set again on every
        /// request; it starts as true.
        /// </summary>
        private bool breakAfter = true;

        public LabeledContainer()
            : base()
        {
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            labelPanel.ID = "labelPanel";
            label.Text = LabelText;
            label.Type = LabelType;

            labelPanel.Controls.Add(label);

            contentPanel.ID = "contentPanel";

            contentContainer = CreateContentContainer();
            if (contentContainer != null)
            {
                // The children are moved into the content panel, and the container itself is never
                // added to the tree. A child leaves the container as it is added, so a copy of the list is walked.
                foreach (Control c in new System.Collections.ArrayList(contentContainer.Controls))
                {
                    contentPanel.Controls.Add(c);
                }
            }
            // Dynamic display takes up no space until the validator reports an error.
            validator.Display = ValidatorDisplay.Dynamic;
            contentPanel.Controls.Add(validator);

            // The order in Controls is the render order, so with LabelOnLeft false the content
            // comes before the label.
            if (LabelOnLeft)
            {
                this.Controls.Add(labelPanel);
                this.Controls.Add(contentPanel);
            }
            else
            {
                this.Controls.Add(contentPanel);
                this.Controls.Add(labelPanel);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Runs after the children exist, so the note is added after the main label inside the
            // label panel, using the note text as it stands at pre-render.
            if (!String.IsNullOrEmpty(LabelNoteText))
            {
                StyledLabel noteLabel = new StyledLabel(LabelNoteText);
                noteLabel.Type = LabelType.ExplanatoryE;
                labelPanel.Controls.Add(noteLabel);
            }
            // Formatting is applied here rather than in CreateChildControls, so LabelOnLeft,
            // LabelWidth and BreakAfter values changed after the children were created still take
            // effect.
            ApplyFormatting();
        }

        protected ContentContainer ContentContainer
        {
            get { return contentContainer; }
        }

        /// <summary>
        /// Returns the same instance that CreateChildControls places after the content, so settings
        /// made through it show up in the output.
        /// </summary>
        public CustomValidator Validator
        {
            get { return validator; }
        }

        public string ValidatorText
        {
            get { return validator.Text; }
            set { validator.Text = value; }
        }

        public string ValidatorErrorMessage
        {
            get { return validator.ErrorMessage; }
            set { validator.ErrorMessage = value; }
        }

        protected virtual void ApplyFormatting()
        {
            // BreakAfter picks inline-block; otherwise the container flows inline.
            this.Style.Add(HtmlTextWriterStyle.Display, (BreakAfter) ? "inline-block" : "inline");
            if (LabelOnLeft)
            {
                // With the label on the left it floats left while the content floats right, which
                // is set below, so the two sit on opposite sides.
                labelPanel.Style.Add("float", "left");
                // A width of 0 means no fixed width.
                if (LabelWidth != 0)
                {
                    // The int converts to a pixel Unit; for example LabelWidth 150 gives the label
                    // panel a width of 150px.
                    labelPanel.Width = LabelWidth;
                }
            }
            else
            {
                contentPanel.Style.Add("float", "left");
            }
            labelPanel.Style.Add(HtmlTextWriterStyle.VerticalAlign, "middle");

            // This replaces the float set a few lines above when the label is on the right, so the
            // content floats left in both layouts.
            contentPanel.Style.Add("float", (LabelOnLeft) ? "right" : "left");
            contentPanel.Style.Add(HtmlTextWriterStyle.VerticalAlign, "middle");

        }


        /// <summary>
        /// Held in a field, not view state, so it must be set again on every request.
        /// </summary>
        public int LabelWidth
        {
            get
            {
                return labelWidth;
            }
            set
            {
                labelWidth = value;
            }
        }

        public virtual string LabelPanelCssClass
        {
            get { return labelPanel.CssClass; }
            set { labelPanel.CssClass = value; }
        }
        public virtual string ContentPanelCssClass
        {
            get { return contentPanel.CssClass; }
            set { contentPanel.CssClass = value; }
        }

        /// <summary>
        /// Virtual so a derived control can supply its own container; only that container's child
        /// controls end up in the tree.
        /// </summary>
        protected virtual ContentContainer CreateContentContainer()
        {
            ContentContainer result = null;
            // Gives null when there is no template, and then the content panel holds only the
            // validator.
            if (Content != null)
            {
                result = new ContentContainer();
                Content.InstantiateIn(result);
            }
            return result;
        }

        /// <summary>
        /// TemplateContainer types Container in the template's binding expressions as a
        /// ContentContainer, and InnerProperty lets markup give the template as a nested element.
        /// </summary>
        [TemplateContainer(typeof(ContentContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate Content
        {
            get { return contentTemplate; }
            set { contentTemplate = value; }
        }

        public bool LabelOnLeft
        {
            get
            {
                object o = ViewState["LabelOnLeft"];
                // The label is on the left unless this is set to false.
                return o == null || (bool)o;
            }
            set { ViewState["LabelOnLeft"] = value; }
        }
        /// <summary>
        /// Stored in view state, so a note set once survives postback; an unset or empty value adds
        /// no note label.
        /// </summary>
        public string LabelNoteText
        {
            get
            {
                object o = ViewState["LabelNoteText"];
                if (o != null)
                    return (string)o;
                return String.Empty;
            }
            set
            {
                ViewState["LabelNoteText"] = value;
            }
        }

        /// <summary>
        /// LabelText, LabelType and RequiredAsterisk hold no state of their own here; each reads
        /// and writes the label field directly.
        /// </summary>
        public string LabelText
        {
            get
            {
                return label.Text;
            }
            set
            {
                label.Text = value;
            }
        }

        public LabelType LabelType
        {
            get
            {
                return label.Type;
            }
            set
            {
                label.Type = value;
            }
        }

        public bool RequiredAsterisk
        {
            get
            {
                return label.AppendAsterisk;
            }
            set
            {
                label.AppendAsterisk = value;
            }
        }

        public bool BreakAfter
        {
            get
            {
                return breakAfter;
            }
            set
            {
                breakAfter = value;
            }
        }
    }
}
