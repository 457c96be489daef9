using System;
using System.ComponentModel;
using System.Text;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	//============E=================================================

	/// <summary>
	///		This Control checks with the IRightsInfo and IVisibilityInfo Interface in the parent page to
	///		determine wether or not to render its Children Controls. 
	/// </summary>
	///
	[DefaultProperty("Text")]
	[ParseChildren(false)]
	[ToolboxData("<{0}:VisibilityContainer runat=server></{0}:VisibilityContainer>")]
	[System.Drawing.ToolboxBitmap(typeof(Obrefen.Gardetra.WidgetsServerControls.IconFinder),"Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.VisibilityContainer.bmp")]
	public class VisibilityContainer : WidgetWithSkin, IWidgetRightsAware, IWidgetVisibilityAware
	{
		//===========================================================
		//Rights Attributes

		/// <summary>
		///		Sets the RightsString value for this instance.
		/// </summary>
		///
		///	<remarks>
		///		if the parent control implements the interface RightsInterface then this tag determines the Rights.
		///	</remarks>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The rights string passed to the rightsGranted function on the Page.")]
		public string RightsString
		{
			get
			{
				string s = (string) ViewState["RightsString"];
				return s == null ? string.Empty : s;
			}
			set
			{
				ViewState["RightsString"] = value;
			}
		}

		/// <summary>
		/// Cached answer for this instance. It lives in a field, not ViewState, so it is worked out
		/// again on each request.
		/// </summary>
		private bool? _RightsGranted = null;
		/// <summary>
		///		Are rights Granted
		/// </summary>
		///
		///	<value>
		///		Returns a bool if rights are granted
		///	</value>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Are rights Granted {True, False}")]
		internal virtual bool GetRightsGranted
		{
			// An empty RightsString grants rights without touching the cache. Otherwise the first
			// read fixes the answer, and later reads reuse it even if RightsString changes.
			get
			{
				//There is no value to check rights against
				if (RightsString == null || RightsString.Length == 0)
				{
					return true;
				}

				//Rights Granted Already checked
				else if (_RightsGranted != null)
				{
					return (bool)_RightsGranted;
				}
				else
				{
					//rights have not been checked,  assume true
					_RightsGranted = true;

					//if the parent supports the interface check the rights
					IRightsInfo _IRight = this.Page as IRightsInfo;
					// Without an IRightsInfo page the preset true stands.
					if(_IRight != null)
					{
						//If RightsOverrideSkip is not set,  go up tree looking for override values
						if (!RightsOverrideSkip) ReadRightsOverride();

						// RightsString is tested again because the override lookup runs first; if
						// that leaves the string empty, rights are granted.
						if (RightsString == null || RightsString.Length == 0)
							_RightsGranted = true;
						else
							_RightsGranted = _IRight.rightsGranted(RightsString, this);
					}
					return (bool) _RightsGranted;
				}
			}
		}

		/// <summary>
		/// Ask here means not yet resolved.
		/// </summary>
		private RightsBehaviorType _GetRightsBehavior = RightsBehaviorType.Ask;
		internal virtual RightsBehaviorType GetRightsBehavior
		{
			// An explicit RightsBehavior wins. With Ask, the page's IRightsAskInfo preference is
			// used, or Disable when the page lacks that interface. If the page itself answers Ask,
			// Disable is used instead.
			get
			{
				if (_GetRightsBehavior != RightsBehaviorType.Ask) {}
				else if (RightsBehavior != RightsBehaviorType.Ask)
				{
					_GetRightsBehavior = RightsBehavior;
				}
				else
				{
					//Default to Disalbe
					_GetRightsBehavior = RightsBehaviorType.Disable;

					IRightsAskInfo _RKI = this.Page as IRightsAskInfo;
					if(_RKI != null)
					{
						_GetRightsBehavior = RightsBehaviorFromPreference(_RKI.rightsBehaviorPreference(this));
					}
				}
				return _GetRightsBehavior;
			}
		}

		/// <summary>
		///		Sets the RightsBehavior value for this instance.
		/// </summary>
		///
		///	<remarks>
		///		if the parent control implements the interface RightsInterface then this tag determines the how control behaves when rights are not granted.
		///	</remarks>
		///
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(RightsBehaviorType.Remove)]
		[Description("The method of disabling the control when rights are not granted. {Disable, Remove, Hide, Ask}")]
		public RightsBehaviorType RightsBehavior
		{
			get
			{
				object o = ViewState["RightsBehavior"];
				// Unset defaults to Remove, so a container with only RightsString set is removed,
				// not disabled, when rights fail.
				return o == null ? RightsBehaviorType.Remove : (RightsBehaviorType) o;
			}
			set
			{
				ViewState["RightsBehavior"] = value;
			}
		}

		/// <summary>
		///		Sets the RightsOverrideSkip value for this instance.
		/// </summary>
		///
		///	<remarks>
		///		if the parent control implements the interface RightsInterface then this tag determines wether or not to check parents for override values.
		///	</remarks>
		///
		public bool RightsOverrideSkip
		{
			get
			{
				object o = ViewState["RightsOverrideSkip"];
				return (o != null && (bool) o);
			}
			set
			{
				ViewState["RightsOverrideSkip"] = value;
			}
		}

		//=======================================================
		//Visibility Attributes

		/// <summary>
		///		Sets the VisibilityString value for this instance.
		/// </summary>
		///
		///	<remarks>
		///		if the parent control implements the interface VisibilityInterface then this tag determines the Visibility.
		///	</remarks>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The visibility string passed to the visibilityGranted function on the Page.")]
		public string VisibilityString
		{
			get
			{
				string s = (string) ViewState["VisibilityString"];
				return s == null ? string.Empty : s;
			}
			set
			{
				ViewState["VisibilityString"] = value;
			}
		}

		/// <summary>
		///		Sets the VisibilityBehavior value for this instance.
		/// </summary>
		///
		///	<remarks>
		///		if the parent control implements the interface VisibilityInterface then this tag determines the how control behaves when Visibility is not granted.
		///	</remarks>
		///
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(VisibilityBehaviorType.Remove)]
		[System.ComponentModel.Description("The method of hiding the control when visibility is not granted. {Remove, Hide}")]
		public VisibilityBehaviorType VisibilityBehavior
		{
			get
			{
				object o = ViewState["VisibilityBehavior"];
				return o == null ? VisibilityBehaviorType.Remove : (VisibilityBehaviorType) o;
			}
			set
			{
				ViewState["VisibilityBehavior"] = value;
			}
		}
		
		/// <summary>
		///		Sets the VisibilityOverrideSkip value for this instance.
		/// </summary>
		///
		///	<remarks>
		///		if the parent control implements the interface VisibilityInterface then this tag determines wether or not to check parents for override values.
		///	</remarks>
		///
		public bool VisibilityOverrideSkip
		{
			get
			{
				object o = ViewState["VisibilityOverrideSkip"];
				return (o != null && (bool) o);
			}
			set
			{
				ViewState["VisibilityOverrideSkip"] = value;
			}
		}

		/// <summary>
		/// Cached like _RightsGranted, per instance and not kept in ViewState.
		/// </summary>
		private bool? _VisibilityGranted = null;
		/// <summary>
		///		Returns a bool if Visibility is granted,
		/// </summary>
		///
		///	<value>
		///		Returns a bool if Visibility is granted
		///	</value>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Is visibility Granted {True, False}")]
		internal virtual bool GetVisibilityGranted
		{
			// Same flow as GetRightsGranted: an empty VisibilityString means visible, and the
			// first page lookup is cached.
			get
			{
				//There is no value to check Visibility against
				if (VisibilityString == null || VisibilityString.Length == 0)
				{
					return true;
				}

				//Rights Granted Already checked
				else if (_VisibilityGranted != null)
				{
					return (bool)_VisibilityGranted;
				}
				else
				{
					//Visibility have not been checked,  assume true
					_VisibilityGranted = true;

					//if the parent supports the interface check the Visibility
					IVisibilityInfo _IVisibility = this.Page as IVisibilityInfo;
					if(_IVisibility != null)
					{
						//If RightsOverrideSkip is not set,  go up tree looking for override values
						if (!VisibilityOverrideSkip) ReadVisibilityOverride();

						// Tested again after the override lookup, for the same reason as in
						// GetRightsGranted.
						if (VisibilityString == null || VisibilityString.Length == 0)
							_VisibilityGranted = true;
						else
							_VisibilityGranted = _IVisibility.visibilityGranted(VisibilityString, this);
					}
					return (bool) _VisibilityGranted;
				}
			}
		}

		//=======================================================
		//Overridden Control Members

		/// <summary>
		///		Indicates whether the Control is Rendered on the page
		/// </summary>
		///
		///	<value>
		///		Bool.  False will not render the control.
		///	</value>
		///
		///	<remarks>
		///		Overrides the Control.Visiable property to add tests.
		///		Returns the value of Visible after tests.
		///	</remarks>
		///
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Rendered on the Page {false, true}.")]
		public override bool Visible
		{
			// Only the Remove behaviours can make the container invisible; Disable and Hide are
			// handled by Enabled and Hidden. base.Visible also reads false when a parent is
			// invisible.
			get
			{
				//Rights Granted?
				bool RightsOk = true;
				if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Remove)
					RightsOk = GetRightsGranted;

				//Visibility Granted?
				bool VisibilityOk = true;
				if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Remove)
					VisibilityOk = GetVisibilityGranted;

				// The stored flag is ANDed in, so setting Visible to true cannot undo a failed
				// check.
				object o = ViewState["Visible"];
				return base.Visible && RightsOk && VisibilityOk && (o == null || (bool) o);
			}

			set
			{
				ViewState["Visible"] = value;
				base.Visible = value;
			}
		}

		/// <summary>
		///		Enables or Disables the Control on the Page.
		///	</summary>
		///
		///	<value>
		///		Boolean.  Set true to enable the control on the page.
		///	</value>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Enabled or Disabled. {true, false}")]
		public virtual bool Enabled
		{
			// Only a failed check under RightsBehavior Disable turns this off. The stored value
			// can narrow the result but never widen it, so Enabled = true still reads false when
			// rights fail.
			get 
			{
				//Rights Granted?
				bool RightsOk = true;
				if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Disable)
					RightsOk = GetRightsGranted;

				object o = ViewState["Enabled"];
				return (o == null ? RightsOk : (bool) o) && RightsOk;
			}

			set
			{
				ViewState["Enabled"] = value;
			}
		}

		/// <summary>
		///		Hides or Shows the Control on the Page.
		///	</summary>
		///
		///	<value>
		///		Boolean.  Set True to hide the control on the page.
		///	</value>
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Hidden or Shown on Page. {false, true}.")]
		public virtual bool Hidden
		{
			get 
			{
				//Rights Granted?
				bool RightsOk = true;
				if (RightsString != null && RightsString.Length > 0 && GetRightsBehavior == RightsBehaviorType.Hide)
					RightsOk = GetRightsGranted;

				//Visibility Granted?
				bool VisibilityOk = true;
				if (VisibilityString != null && VisibilityString.Length > 0 && VisibilityBehavior == VisibilityBehaviorType.Hide)
					VisibilityOk = GetVisibilityGranted;

				// True when any Hide-mode check fails or Hidden was set; setting false cannot
				// override a failed check.
				object o = ViewState["Hidden"];
				return (!(RightsOk && VisibilityOk) || (o != null && (bool) o));
			}
			set
			{
				ViewState["Hidden"] = value;
			}
		}

		//=======================================================
		private string JavaScript_setDisabled()
		{
			//if not visible then return nothing
			if (!Visible) return string.Empty;

			StringBuilder sb = new StringBuilder();
			// The disable calls for all children sit between these two EnabledBypass calls, so the
			// closing call must stay last.
			sb.Append("PostBackRemember.EnabledBypass(true);");

			// Disable all child controls
			if (HasControls())
			{
				sb.Append(DisableControlAndChildren(this));
			}
			sb.Append("PostBackRemember.EnabledBypass(false);");

			return sb.ToString();
		}

		/// <summary>
		/// Builds client script that disables ctl and, recursively, its visible children. At most
		/// one of the three branches below applies to ctl itself.
		/// </summary>
		private string DisableControlAndChildren(Control ctl)
		{
			StringBuilder sb = new StringBuilder();

			// Disable the control
			// If control is a web control that implements IWidget Interface enable,
			if (ctl is IWidgetEnableByJavaScript && ! ((IWidgetEnableByJavaScript)ctl).ExcludeFromContainerEnableDisable)
			{
				sb.Append(((IWidgetEnableByJavaScript)ctl).JavaScript_setDisabled());
			}

			// If the control is a validator,  turn it off
			else if (ctl is System.Web.UI.IValidator)
			{
				// The validator is switched off, marked valid and its display refreshed, so a
				// disabled field shows no stale error message.
				sb.Append("if (KisO('");
				sb.Append(ctl.ClientID);
				sb.Append("')) {");
				sb.Append("getO('");
				sb.Append(ctl.ClientID);
				sb.Append("').enabled=false;");
				sb.Append("getO('");
				sb.Append(ctl.ClientID);
				sb.Append("').isvalid=true;");
				sb.Append("ValidatorUpdateDisplay(getO('");
				sb.Append(ctl.ClientID);
				sb.Append("'));");
				sb.Append("};");
			}

			// else If control is a html element, disable it.
			else if ( 
				(ctl is System.Web.UI.HtmlControls.HtmlControl &&
				! (ctl is System.Web.UI.HtmlControls.HtmlInputHidden) &&
				! (ctl is System.Web.UI.HtmlControls.HtmlTable) &&
				! (ctl is System.Web.UI.HtmlControls.HtmlTableRow) &&
				! (ctl is System.Web.UI.HtmlControls.HtmlTableCell)) ||
				(ctl is System.Web.UI.WebControls.WebControl &&
				! (ctl is System.Web.UI.WebControls.HiddenField) &&
				! (ctl is System.Web.UI.WebControls.Table) &&
				! (ctl is System.Web.UI.WebControls.TableRow) &&
				! (ctl is System.Web.UI.WebControls.TableCell)))
			{
				// Hidden fields and table structure are left out, but their child cells and
				// controls are still reached by the recursion below.
				sb.Append("KisO_KDisable('");
				sb.Append(ctl.ClientID);
				sb.Append("');");
			}

			//If the control has children,  check the children
			if ( ctl.HasControls() )
			{
				// A script-enabled widget is left to handle its own children, except BoundBox,
				// whose children are walked here.
				if (ctl is IWidgetEnableByJavaScript)
				{
					//Check controls that implmnt IWidgetEnableByJavaScript to
					//see if they should allow there children to be disabled.
					if ((ctl as BoundBox) != null)
					{
						// Invisible children are skipped because they are not rendered, so there
						// is nothing on the client to disable.
						for(int k = ctl.Controls.Count,i=0; i<k; i++ )
						{
							if(ctl.Controls[i].Visible) sb.Append(DisableControlAndChildren(ctl.Controls[i]));
						}
					}
				}
				else
				{
					for(int k = ctl.Controls.Count,i=0; i<k; i++ )
					{
						if(ctl.Controls[i].Visible) sb.Append(DisableControlAndChildren(ctl.Controls[i]));
					}
				}
			}
			return sb.ToString();
		}

		/// <summary>
		///		Override of default Render Method to use HTML in the ascx file.
		/// </summary>
		protected override void Render(HtmlTextWriter expandedwriter)
		{
			//if not visible,  no render
			if (!Visible) return;

			// An existing CustomCompressionWriter is reused rather than wrapped again.
			CustomCompressionWriter writer = (expandedwriter is CustomCompressionWriter) ? (CustomCompressionWriter) expandedwriter : new CustomCompressionWriter(expandedwriter);

			CheckParentsAndChildren();

			if (HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- VisibilityContainer Start :\t ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ========================= -->");
			}
			RenderVisibilityContainer(writer);
			// This runs after the children are rendered and is keyed by ClientID, so each
			// container adds its disabling script once. Nothing is registered when Visible is
			// false, since Render returns first.
			if (! Enabled) ScriptRegistration.RegisterStartupScript(this, ClientID, JavaScript_setDisabled());
			if (HtmlComments)
			{
				writer.Write("\r\n<!-- VisibilityContainer End :  ");
				writer.Write(ClientID);
				writer.Write("\r\n\t ======================= -->\r\n");
			}
		}

		private void CheckParentsAndChildren()
		{
		}

		//=========================================================
		//Rendring Methods
		private void RenderHidden(HtmlTextWriter writer)
		{
			if (Hidden)
			{
				writer.Write(" style=\"display:none;\"");
			}
		}

		//=========================================================
		//Rendring Methods
		private void RenderVisibilityContainer(HtmlTextWriter writer)
		{
			// Hidden content is still rendered inside a display:none div, so it stays in the page,
			// unlike Remove, which renders nothing.
			if (Hidden) writer.Write("<div style=\"display:none;\">");
			RenderChildren(writer);
			if (Hidden) writer.Write("</div>");
		}
	}
}
