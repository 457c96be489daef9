using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Renders a divider line. Lacking rights always hides it; lacking visibility hides it only
	/// when VisibilityBehavior is Hide.
	/// </summary>
	[DefaultProperty("Width"), ToolboxData("<{0}:Seperator runat=server></{0}:Seperator>"), ParseChildren(false), ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.Seperator.bmp") ]	
	public class Seperator : WidgetWithSkin, IWidgetHideByJavaScript, IWidgetVisibilityAware
	{
		#region WidgetBase members

		[Bindable(true), Category("Appearance"), DefaultValue("100%")]
		[Description("Width.")]
		public virtual Unit Width
		{
			get
			{
				// Units are kept in ViewState as strings and parsed back on read. So a stored
				// value must keep the form that Unit.ToString produced.
				if(ViewState["Width"] == null)
					return new Unit("100%");
				else
					return new Unit((string)ViewState["Width"]);
			}

			set
			{
				ViewState["Width"] = value.ToString();
			}
		}

		[Bindable(true), Category("Appearance"), DefaultValue("20px")]
		[Description("Height.")]
		public virtual Unit Height
		{
			get
			{
				if(ViewState["Height"] == null)
					return new Unit(20);
				else
					return new Unit((string)ViewState["Height"]);
			}

			set
			{
				ViewState["Height"] = value.ToString();
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue("")]
		[Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString
		{
			get
			{
				string s = (string)ViewState["RightsString"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["RightsString"] = value; 
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(RightsBehaviorType.Disable)]
		[Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior
		{
			get
			{
				object o = ViewState["RightsBehavior"];
				return (o == null) ? RightsBehaviorType.Disable : (RightsBehaviorType)o;
			}
			set
			{
				ViewState["RightsBehavior"] = value; 
			}
		}
		private bool? _RightsGranted = null;

		public bool RightsOverrideSkip
		{
			get
			{
				object d = ViewState["RightsOverrideSkip"];
				return (d == null) ? false : (bool)d;
			}
			set
			{
				ViewState["RightsOverrideSkip"] = value; 
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue("")]
		[Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString
		{
			get
			{
				string s = (string)ViewState["VisibilityString"];
				return (s == null) ? String.Empty : s;
			}
			set
			{
				ViewState["VisibilityString"] = value; 
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(VisibilityBehaviorType.Remove)]
		[Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior
		{
			get
			{
				object o = ViewState["VisibilityBehavior"];
				return (o == null) ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType)o;
			}
			set
			{
				ViewState["VisibilityBehavior"] = value; 
			}
		}
		private bool? _VisibilityGranted = null;

		public bool VisibilityOverrideSkip
		{
			get
			{
				object d = ViewState["VisibilityOverrideSkip"];
				return (d == null) ? false : (bool)d;
			}
			set
			{
				ViewState["VisibilityOverrideSkip"] = value; 
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(true)]
		[Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted
		{
			get
			{
				if(RightsString == null || RightsString.Length == 0)
					return true;

				// The result is cached in a field and not in ViewState. It is worked out once per
				// request and again on each postback.
				if(_RightsGranted != null)
					return _RightsGranted.Value;

				// Set before the page is asked. If the page does not implement IRightsInfo it
				// stays true, and any read during the check also sees true.
				_RightsGranted = true;

				IRightsInfo info = Page as IRightsInfo;
				if(info != null)
				{
					// The override may clear RightsString, so the string is tested again before
					// the page is asked.
					if(!RightsOverrideSkip)
						ReadRightsOverride();

					if(RightsString == null || RightsString.Length == 0)
						_RightsGranted = true;
					else
						_RightsGranted = info.rightsGranted(RightsString, this);
				}
				return _RightsGranted.Value;
			}
		}

		[Bindable(true), Category("Behavior"), DefaultValue(true)]
		[Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted
		{
			get
			{
				if(VisibilityString == null || VisibilityString.Length == 0)
					return true;

				if(_VisibilityGranted != null)
					return _VisibilityGranted.Value;

				// Starts as granted for the same reasons as the rights check: a page without
				// IRightsInfo leaves it true, and so does a read made during the check.
				_VisibilityGranted = true;

				IVisibilityInfo info = Page as IVisibilityInfo;
				if(info != null)
				{
					if(!VisibilityOverrideSkip)
						ReadVisibilityOverride();

					// The override may have emptied VisibilityString, which then counts as
					// granted.
					if(VisibilityString == null || VisibilityString.Length == 0)
						_VisibilityGranted = true;
					else
						_VisibilityGranted = info.visibilityGranted(VisibilityString, this);
				}
				return _VisibilityGranted.Value;
			}
		}

		protected bool useHiddenFormValue = true;

		[Bindable(true), Category("Behavior"), DefaultValue(false)]
		[Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden
		{
			get
			{
				bool rg = true;
				if(RightsString != null && RightsString.Length > 0)
					rg = GetRightsGranted;

				bool vg = true;
				// Under Remove, a visibility failure does not hide the control here.
				if(VisibilityString != null && VisibilityString.Length > 0  && VisibilityBehavior == VisibilityBehaviorType.Hide)
					vg = GetVisibilityGranted;

				object o = ViewState["Hidden"];
				// Hidden whenever rights or visibility are denied, even if Hidden was set to
				// false. The stored flag can only add hiding.
				return !(rg && vg) || (o != null && ((bool)o) == true);
			}
			set
			{
				ViewState["Hidden"] = value;
				// Assignments made before init leave useHiddenFormValue set. Later assignments
				// clear it.
				if(!beforeInit)
					useHiddenFormValue = false;
			}
		}

		public virtual String JavaScript_setHide()
		{
			// A control that is not Visible renders no element, so there is no client id for the
			// script to target.
			if(Visible)
				return "KNoVisible('" + ClientID + "');";
			else
				return String.Empty;
		}

		public virtual String JavaScript_setShow()
		{
			if(Visible)
				return "KVisible('" + ClientID + "');";
			else
				return String.Empty;
		}
		#endregion

		protected override ControlCollection CreateControlCollection()
		{
			// Child controls cannot be added. Trying to add one throws.
			return new EmptyControlCollection(this);
		}

		private void RenderVisibleAndDimensions(HtmlTextWriter writer)
		{
			writer.Write(" style=\"height:");
			writer.Write(Height);
			writer.Write("; width:");
			writer.Write(Width);
			writer.Write(";");
			// visibility:hidden keeps the line's space in the layout, so the content around it
			// does not shift when it is hidden.
			if(Hidden)
				writer.Write(" visibility:hidden;");
			writer.Write("\"");
		}

		protected override void Render(HtmlTextWriter expandedwriter)
		{
			if(!Visible)
				return;

			// An existing CustomCompressionWriter is reused so output is not wrapped twice.
			CustomCompressionWriter compressedwriter = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter)expandedwriter : new CustomCompressionWriter(expandedwriter);

			if(Seperator.HtmlComments)
			{
				compressedwriter.Write("\r\n\r\n<!-- Seperator :  ");
				compressedwriter.Write(ClientID);
				compressedwriter.Write("\r\n\t ========= -->");
			}
			
			RenderSeperator(compressedwriter);
		}

		private void RenderSeperator(HtmlTextWriter writer)
		{
			writer.Write(@"
    <table cellpadding=""0"" cellspacing=""0""");
			RenderUtils.RenderId(writer, this);
			writer.Write("");
			RenderVisibleAndDimensions(writer);
			// The line is a 1px-high s.gif stretched to Width inside the DividerLine div.
			writer.Write(@"><tr><td><div class=""DividerLine""><img alt="""" src=""");
			writer.Write(this.Internal_CommonImagePath);
			writer.Write(@"s.gif"" width=""");
			writer.Write(Width);
			writer.Write(@""" height=""1px""/></div></td></tr></table>
");

		}
	}
}
