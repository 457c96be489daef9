using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

/// <summary>
/// Time Slider Item Widget
/// </summary>
namespace Obrefen.Gardetra.WidgetsServerControls {
    /// <summary>
    /// Used only inside SliderDiscreet
    /// </summary>
    [
    ParseChildren(false) ,
    DefaultProperty("Text"),
    ToolboxData("<{0}:SliderDiscreet_Item runat=server></{0}:SliderDiscreet_Item>"),
    ToolboxBitmapAttribute(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.SliderDiscreet_Item.bmp")
    ]
    public class SliderDiscreet_Item : WidgetWithSkin_TextButton {

        public SliderDiscreet_Item() {}
		public SliderDiscreet_Item (string text) { Text = text; }
		/// <summary>
		/// Passing a URL also switches Action to URL, so the item navigates without further setup.
		/// </summary>
		public SliderDiscreet_Item (string text, string navigateUrl) { Text = text; Action = ButtonAction.URL; NavigateUrl = navigateUrl; }
		public SliderDiscreet_Item (string text, string navigateUrl, string target) { Text = text; Action = ButtonAction.URL; NavigateUrl = navigateUrl; Target = target; }

        #region widget-specific Properties

        /// <summary> Size of Tick. TickSizeAuto, TickSize1, TickSize2, TickSize3 </summary>
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(SliderTickSize.TickSizeAuto),
        Description("Size of Tick. {TickSizeAuto, TickSize1, TickSize2, TickSize3}")
        ]
        public virtual SliderTickSize TickSize {
            // Unset ViewState falls back to TickSizeAuto. Keep this in step with DefaultValue,
            // since the designer leaves out values equal to it.
            get { object bool_state = ViewState["TickSize"]; return (bool_state == null) ? SliderTickSize.TickSizeAuto : (SliderTickSize) bool_state; }
            set { ViewState["TickSize"] = value; }
        }

        /// <summary>The Type of the text displayed on the Widget. e.g. bodyReg...</summary>
        [
        Bindable(true),
        Category("Appearance"),
        DefaultValue(LabelType.smallReg),
        Description("The Type of the text displayed on the Widget. e.g. bodyReg...")
        ]
        public virtual LabelType Type {
            // Unset ViewState falls back to smallReg, matching DefaultValue. The enum name is
            // written out as the label's CSS class.
            get { object bool_state = ViewState["Type"]; return (bool_state == null) ? LabelType.smallReg : (LabelType) bool_state; }
            set { ViewState["Type"] = value; }
        }

        /// <summary>Action to Perform. None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel</summary>
        [
        Bindable(true),
        Category("Behavior"),
        DefaultValue(ButtonAction.None),
        Description("Action to Perform. {None, Event, URL, JavaScript, FileDownload, Refresh, PopupLaunch, PopupCloseOk, PopupNoCloseApply, PopupCloseCancel}. The default is None.")
        ]
        public override ButtonAction Action {
            // Unset ViewState means None. The URL constructors store URL here.
            get				{ object bool_state = ViewState["Action"]; return (bool_state == null) ? ButtonAction.None : (ButtonAction) bool_state; }
            set				{ ViewState["Action" ] = value; }
        }


        #endregion widget-specific Properties


        #region Disable Inherited Props


        #region The 'Enabled' Widget Attribute
        /// <summary>
        /// Kept out of the designer's property grid and not serialized. Inside this class reads
        /// always give true and writes are dropped.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        private bool Enabled {
            get { return true; }
            set {}
        }
        #endregion The 'Enabled' Widget Attribute


        #region The 'ToolTip' and 'LocalizeToolTip' Widget Attributes
        /// <summary>
        /// Hidden from the designer. Reads here always give an empty string and writes are dropped.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        private string ToolTip {
            get { return ""; }
            set {}
        }
        /// <summary>
        /// Hidden from the designer. Reads here always give true and writes are dropped.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        private bool? LocalizeToolTip {
            get { return true; }
            set {}
        }
        #endregion The 'ToolTip' and 'LocalizeToolTip' Widget Attributes


        #endregion Disable Inherited Props


        #region Render


		/// <summary> Main Render Method for this widget. Renders the widget with all its labels, ticks etc. </summary>
        protected override void Render(HtmlTextWriter writer) { 

            // An invisible item writes nothing and skips the parent check.
            if (!this.Visible) return;
            CheckParentsAndChildren();

            // The cast is only reached after CheckParentsAndChildren has thrown for any parent
            // that is not a SliderDiscreet, so keep that check above it. The parent's
            // Internal_LabelsEnabled picks between the active markup and the greyed-out markup.
            if ( ((SliderDiscreet) this.Parent).Internal_LabelsEnabled) RenderItem(writer);
            else RenderDisabledItem(writer);
		}


		/// <summary> Throws exceptions if parents are not of the right type. </summary>
		private void CheckParentsAndChildren() {

			if ( !(this.Parent is SliderDiscreet) ) throw new ApplicationException("SliderDiscreet_Item ("+ClientID+") must have SliderDiscreet parent. Currently has "+this.Parent.GetType()+" ("+this.Parent.ClientID+")."); 

		}


		/// <summary> Renders an Item, ie. Calls out for labels and ticks. </summary>
		private void RenderItem(HtmlTextWriter writer) {

            // Only Center, Left and Right write a cell; any other Align value writes nothing for
            // this item.
            switch(((SliderDiscreet) this.Parent).Align) {
                case SliderItemAlign.Center :
				    writer.Write("\r\n\t\t<td align=\"center\" valign=\"top\" nowrap"); RenderUtils.RenderId(writer, this, "_label"); writer.Write(">");
						// The class is the Type enum name plus " BgDark" in a dark region, e.g.
						// class="smallReg BgDark". When DisplayItemTextLabels is off, the text is
						// still written but hidden with display:none.
						writer.Write("<span"); RenderUtils.RenderId(writer, this, "_label_txt"); writer.Write(" class=\""); writer.Write(this.Type); if (InternalSettings_RegionDark) writer.Write(" BgDark"); writer.Write("\""); if (!((SliderDiscreet) this.Parent).DisplayItemTextLabels) writer.Write(" style=\"display:none;\""); writer.Write(">"); RenderText(writer);writer.Write("</span>");
						RenderChildren(writer);
						writer.Write("<img alt=\"\" src=\"");writer.Write( Internal_CommonImagePath );writer.Write("s.gif\" width=\"5px\" height=\"1px\"/>");
                    writer.Write("</td>"); 
                    break;
                case SliderItemAlign.Left :
                    writer.Write("\r\n\t\t<td align=\"left\" valign=\"top\" nowrap"); RenderUtils.RenderId(writer, this, "_label"); writer.Write(">");
						writer.Write("<span"); RenderUtils.RenderId(writer, this, "_label_txt"); writer.Write(" class=\""); writer.Write(this.Type); if (InternalSettings_RegionDark) writer.Write(" BgDark"); writer.Write("\""); if (!((SliderDiscreet) this.Parent).DisplayItemTextLabels) writer.Write(" style=\"display:none;\""); writer.Write(">"); RenderText(writer);writer.Write("</span>");
						RenderChildren(writer);
						writer.Write("<img alt=\"\" src=\"");writer.Write( Internal_CommonImagePath );writer.Write("s.gif\" width=\"5px\" height=\"1px\"/>");
                    writer.Write("</td>"); 
                    break;
                case SliderItemAlign.Right :
                    writer.Write("\r\n\t\t<td align=\"right\" valign=\"top\" nowrap"); RenderUtils.RenderId(writer, this, "_label"); writer.Write(">");
						// For right alignment the 5px spacer comes before the label. For left and
						// centre it comes after, so the gap sits on the side away from the
						// alignment.
						writer.Write("<img alt=\"\" src=\"");writer.Write( Internal_CommonImagePath );writer.Write("s.gif\" width=\"5px\" height=\"1px\"/>");
						writer.Write("<span"); RenderUtils.RenderId(writer, this, "_label_txt"); writer.Write(" class=\""); writer.Write(this.Type); if (InternalSettings_RegionDark) writer.Write(" BgDark"); writer.Write("\""); if (!((SliderDiscreet) this.Parent).DisplayItemTextLabels) writer.Write(" style=\"display:none;\""); writer.Write(">");RenderText(writer);writer.Write("</span>");
						RenderChildren(writer);
                    writer.Write("</td>"); 
                    break;
            }

		}


		/// <summary>
		/// Greyed-out variant. The cell id ends in "_label_disabled" and the span gets no id, so
		/// nothing rendered here matches the "_label" or "_label_txt" ids of the active variant.
		/// </summary>
		private void RenderDisabledItem(HtmlTextWriter writer) {

            switch(((SliderDiscreet) this.Parent).Align) {
                case SliderItemAlign.Center :
				    writer.Write("\r\n\t\t<td align=\"center\" valign=\"top\" nowrap"); RenderUtils.RenderId(writer, this, "_label_disabled"); writer.Write(">");
						writer.Write("<span class=\""); writer.Write(this.Type);writer.Write(" StyledLabelDisabled\""); if (!((SliderDiscreet) this.Parent).DisplayItemTextLabels) writer.Write(" style=\"display:none;\""); writer.Write(">");RenderText(writer);writer.Write("</span>");
						RenderChildren(writer);
						writer.Write("<img alt=\"\" src=\"");writer.Write( Internal_CommonImagePath );writer.Write("s.gif\" width=\"5px\" height=\"1px\"/>");
					writer.Write("</td>"); 
					break;
                case SliderItemAlign.Left :
                    writer.Write("\r\n\t\t<td align=\"left\" valign=\"top\" nowrap"); RenderUtils.RenderId(writer, this, "_label_disabled"); writer.Write(">");
						writer.Write("<span class=\"");writer.Write(this.Type);writer.Write(" StyledLabelDisabled\""); if (!((SliderDiscreet) this.Parent).DisplayItemTextLabels) writer.Write(" style=\"display:none;\""); writer.Write(">");RenderText(writer);writer.Write("</span>");
						RenderChildren(writer);
						writer.Write("<img alt=\"\" src=\"");writer.Write( Internal_CommonImagePath );writer.Write("s.gif\" width=\"5px\" height=\"1px\"/>");
					writer.Write("</td>"); 
					break;
                case SliderItemAlign.Right :
                    writer.Write("\r\n\t\t<td align=\"right\" valign=\"top\" nowrap"); RenderUtils.RenderId(writer, this, "_label_disabled"); writer.Write(">");
						writer.Write("<img alt=\"\" src=\"");writer.Write( Internal_CommonImagePath );writer.Write("s.gif\" width=\"5px\" height=\"1px\"/>");
						writer.Write("<span class=\""); writer.Write(this.Type);writer.Write(" StyledLabelDisabled\""); if (!((SliderDiscreet) this.Parent).DisplayItemTextLabels) writer.Write(" style=\"display:none;\""); writer.Write(">");RenderText(writer);writer.Write("</span>");
						RenderChildren(writer);
                    writer.Write("</td>"); 
                    break;
            }

        }


		/// <summary> Render the Slider Action that is sent to the Parent slider so it can generate a ticks array and the associated actions. </summary>
        public void RenderSliderAction(System.Text.StringBuilder output) {

			// Emits one script variable per item, e.g. ClientID "s1_i2" gives var s1_i2_action =
			// "...";. The parent slider collects these to build its ticks and actions. Without
			// both rights and visibility granted, the variable is still declared but holds an
			// empty string, so the name always exists on the client.
			output.Append("\r\nvar ");output.Append(ClientID);output.Append("_action = \"");
                  if (GetRightsGranted && GetVisibilityGranted) {RenderAction(output, false);}
            output.Append("\";");
        }


		#endregion Render
	}
}
