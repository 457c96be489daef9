using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Configuration;

namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
	/// Lays out one to three boxes side by side in a single table. Box N is made from the N-th
	/// visible ActionBox_Head, the N-th visible ActionBox_Body and, if present, the N-th visible
	/// ActionBox_Foot, in the order they appear among the child controls. With
	/// ParseChildren(false), nested markup becomes these child controls.
	/// </summary>
	[
	DefaultProperty("Text"),
	ToolboxData("<{0}:ActionBox runat=server></{0}:ActionBox>"),
	ToolboxBitmap(typeof(IconFinder), "Obrefen.Gardetra.WidgetsServerControls.ToolBoxIcons.ActionBox.bmp"),
	ParseChildren(false)
	]
	public class ActionBox : WidgetWithSkin_Text, IWidgetBottomSpacer
	{
		#region properties
		/// <summary>
		/// Flags whether notes are displayed on minimization
		/// </summary>
		[
		Bindable(true),
		Category("Behavior"),
		DefaultValue(true),
		Description("Minimize Notes when in minimized mode. {true, false}")
		]
		public virtual bool MinimizeNotes 
		{
			get 
			{
				object s = ViewState["MinimizeNotes"];
				// An unset value reads as true, which matches the DefaultValue attribute above.
				return((s == null) ? true : (bool) s);
			}
			set 
			{
				ViewState["MinimizeNotes"] = value;
			}
		}

		/// <summary>
		/// Go button text (Default "Go") 
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("Go"),
		Description("Text on Widget.")
		]
		override public string Text 
		{
			get 
			{
				string s =(string)ViewState["Text"];
				// Only null falls back to the default text, so an explicitly set empty string
				// stays empty.
				return((s == null) ? Static_TextForGo : s);
			}
			set 
			{
				ViewState["Text"]= value;
			}
		}

		/// <summary>
		/// Bottom Spacer <br>
		/// 10px is the default</br>
		/// </summary>
		[
		Bindable(true),
		Category("Appearance"),
		DefaultValue("10px"),
		Description("Space at bottom of Widget. (Default 10px)")
		]
		virtual public Unit BottomSpacer
		{
			get 
			{
				object s = ViewState["BottomSpacer"];
				// The setter stores the Unit's string form, such as "15px", and this line parses
				// it back. A value set here always wins over the config value.
				if (s != null)
					return(new Unit((string)s));
				else if (gotBottomSpacer)
					return(varBottomSpacer);
				else
				{	// Check Config Only Once
					// Reached only when nothing is set in ViewState. The result is cached on this
					// instance, so the app setting is read at most once per control.
					string config = ConfigurationManager.AppSettings["Obrefen.Gardetra.WidgetsServerControls.BottomSpacer"];
					if (config != null && config.Length > 0)
					{
						// The setting must be a bare integer number of pixels, e.g. "15" gives new
						// Unit(15), which is 15px. A value like "15px" or any other non-numeric
						// text makes Convert.ToInt32 throw a FormatException.
						int c = Convert.ToInt32(config);
						// A negative number leaves varBottomSpacer at whatever value it already
						// holds.
						if (! (c < 0))	// If Negative - Ignore
							varBottomSpacer = new Unit(c);
					}
					// This is set even when the key is missing or empty, so a missing setting is
					// not looked up again for this instance.
					gotBottomSpacer = true;

					return(varBottomSpacer);
				}
			}
			set {ViewState["BottomSpacer"] = value.ToString();}
		}

		/// <summary>
		/// For Internal Manipulation Between Function Calls.<br></br>
		/// To Help Us Work Out What We Are Rendering, Head, Body, Middle Or Foot.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal virtual int Internal_PanelRendering 
		{
			// The RenderXChild helpers set this to the 0-based box slot (0 to 2) just before each
			// child renders, so a child can read which box it belongs to.
			get {return(panelRendering);}
			set {panelRendering = value;}
		}

		/// <summary>
		/// For Internal Manipulation Between Function Calls. <br></br>
		/// To Help Us Work Out if We Are Rendering The Max Version Or Min Version.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal virtual bool Internal_PanelRenderingMax 
		{
			// True while a body renders its maximized copy and false for its minimized copy. Each
			// body is rendered once with each value.
			get {return(panelRenderingMax);}
			set {panelRenderingMax = value;}
		}

		/// <summary>
		/// For Internal Use. <br></br>
		/// Returns True if Maximized, False if Minimized.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		internal virtual bool Internal_CurrentlyMaximized
		{
			get
			{
				// An empty string means "not read yet". When the cookie is absent, the read is
				// repeated on every call, and this getter is called several times per render.
				if(currentCookie.Length == 0)	// Need To Read
					currentCookie = CookieAccess.ReadCookieSetting("ActionBoxCookie");
				if(currentCookie.Length == 0)
				{	// No Preference
					return(true);	// Default Maximized
				}
				else
				{	// Preference found!
					// Only the exact, case-sensitive value "F" means minimized. Any other
					// non-empty value counts as maximized.
					if(currentCookie == "F")
						return(false);
					else
						return(true);
				}
			}
		}
		#endregion

		#region private variables
		private int panelRendering = 0;
		private bool panelRenderingMax = true;
		/// <summary>
		/// Kept as "" rather than null, because the getter tests its Length.
		/// </summary>
		private string currentCookie = "";
		/// <summary>
		/// Filled by CheckParentsAndChildren. It holds the number of boxes left after boxes without
		/// a visible action are dropped, and Render switches on it.
		/// </summary>
		private int noVisibleBoxes = 0;
		/// <summary>
		/// These arrays hold indexes into Controls for box slots 0 to 2. After
		/// CheckParentsAndChildren, only the first noVisibleBoxes entries are meaningful.
		/// </summary>
		private int[] headIndex = new int[3];
		private int[] bodyIndex = new int[3];
		private int[] footIndex = new int[3];
		#endregion

		#region override functions
		protected override void Render(HtmlTextWriter expandedwriter) 
		{
			if (! this.Visible)
				return;

			CustomCompressionWriter writer;
			// An existing CustomCompressionWriter is reused so that the output is not wrapped a
			// second time.
			if(expandedwriter is CustomCompressionWriter)
			{	// Do not recreate writer
				writer = (CustomCompressionWriter) expandedwriter;
			}
			else
			{	// Re-Wangle a Compression Writer Around
				writer = new CustomCompressionWriter(expandedwriter);
			}

			// This must run before the switch, because it fills noVisibleBoxes and the index
			// arrays that every Render* method reads.
			CheckParentsAndChildren();

			if(HtmlComments)
			{
				writer.Write("\r\n\r\n<!-- ActionBox Start :\t");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t =============== -->");
			}

			switch(noVisibleBoxes)
			{
				// Nothing is drawn for the boxes here, but the bottom spacer and the HTML comments
				// are still written.
				case 0 :	// No Visible Boxes - Don't Display Anything
					break;

				case 1 :	// Render Single Table
					RenderSingle(writer);
					break;

				case 2 :
					RenderDual(writer);
					break;

				case 3 :
					RenderTriple(writer);
					break;

				default:	// Something Is Wrong
					throw new ApplicationException("ActionBox (" + this.ClientID + ") number of children is not correct.");
			}

			// The spacer is written whatever the box count, including zero.
			RenderBottomSpacer(writer);

			if(HtmlComments)
			{
				writer.Write("\r\n<!-- ActionBox End :  ");
				writer.Write(this.ClientID);
				writer.Write("\r\n\t ============= -->\r\n");
			}
		}

		/// <summary>
		/// Check That All Parents And Children Are In Place And Correct Etc.
		/// </summary>
		private void CheckParentsAndChildren()
		{
			// Check that Each BoundBoxes has valid children
			int headCount = 0;
			int bodyCount = 0;
			int footCount = 0;
			if(this.HasControls())
			{	// Has BoundBoxes
				for(int boundBoxCounter = 0, boundBoxMax = Controls.Count;
					boundBoxCounter < boundBoxMax; ++boundBoxCounter)
				{
					// Literal markup between the child tags passes the type check below, so
					// whitespace between child tags does not throw. Any other control type does
					// throw.
					if(Controls[boundBoxCounter].ClientID != null)	// Ignore Abstract Literal Controls
					{	// Only if Parent...
						// Check for Invalid Parent
						if(!(Controls[boundBoxCounter] is ActionBox_Head)
							&& !(Controls[boundBoxCounter] is ActionBox_Body)
							&& !(Controls[boundBoxCounter] is ActionBox_Foot)
							&& !(Controls[boundBoxCounter] is LiteralControl))
						{
							throw new ApplicationException("ActionBox (" + this.ClientID + ") must have ActionBox_Head or ActionBox_Body or ActionBox_Foot as children. Currently has " + Controls[boundBoxCounter].GetType() + " (" + Controls[boundBoxCounter].ClientID + ").");
						}

						// Only visible children are recorded. Hidden heads, bodies and feet are
						// left out both of the count checks below and of the box pairing.
						if(Controls[boundBoxCounter] is ActionBox_Head
							&& (Controls[boundBoxCounter].Visible))
							headIndex[headCount++] = boundBoxCounter;
						if(Controls[boundBoxCounter] is ActionBox_Body
							&& (Controls[boundBoxCounter].Visible))
							bodyIndex[bodyCount++] = boundBoxCounter;
						if(Controls[boundBoxCounter] is ActionBox_Foot
							&& (Controls[boundBoxCounter].Visible))
							footIndex[footCount++] = boundBoxCounter;
					}
				}
			}

			// Number of Heads and Bodies Must Be Equal
			if(bodyCount != headCount)
				throw new ApplicationException("ActionBox (" + this.ClientID + ") number of ActionBox_Head must equal number of ActionBox_Body.");

			// Must have at least one head/body
			if(headCount < 1)
				throw new ApplicationException("ActionBox (" + this.ClientID + ") must at least one ActionBox_Head and ActionBox_Body.");

			// No more than 3 anywhere
			if(headCount > 3 || footCount > 3)
				throw new ApplicationException("ActionBox (" + this.ClientID + ") cannot have more than 3 of ActionBox_Head, ActionBox_Body or ActionBox_Foot.");

			// Heads cannot be less than footers
			if(footCount > headCount)
				throw new ApplicationException("ActionBox (" + this.ClientID + ") number of ActionBox_Foot should not be larger than number of ActionBox_Head.");

			// Every counted head starts as a box. Each box dropped below reduces the total by one.
			noVisibleBoxes = headCount;
			// Now Set Which Boxes Should Not Appear
			for(int boundBoxCounter = 0; boundBoxCounter < headCount; ++boundBoxCounter)
			{
				// A box is kept only if its body directly contains a visible ActionBox_Body_Column
				// that directly contains a visible ActionBox_Action. Actions nested any deeper are
				// not searched.
				bool foundButton = false;
				// Does body in this panel have any buttons visible, please?
				for(int bodyCounter = 0, bodyMax = Controls[bodyIndex[boundBoxCounter]].Controls.Count; 
					bodyCounter < bodyMax; ++bodyCounter)
				{
					if(Controls[bodyIndex[boundBoxCounter]].HasControls())
					{	// Has ActionBox_Body_Column
						if(Controls[bodyIndex[boundBoxCounter]].Controls[bodyCounter] is ActionBox_Body_Column
							&& Controls[bodyIndex[boundBoxCounter]].Controls[bodyCounter].Visible)
						{
							for(int bodyColCounter = 0, bodyColMax = Controls[bodyIndex[boundBoxCounter]].Controls[bodyCounter].Controls.Count; 
								bodyColCounter < bodyColMax; ++bodyColCounter)
							{
								if(Controls[bodyIndex[boundBoxCounter]].Controls[bodyCounter].HasControls())
								{
									if(Controls[bodyIndex[boundBoxCounter]].Controls[bodyCounter].Controls[bodyColCounter] is ActionBox_Action
										&& Controls[bodyIndex[boundBoxCounter]].Controls[bodyCounter].Controls[bodyColCounter].Visible)
									{
										foundButton = true;
									}
								}
							}
						}
					}
				}
				// Kill This Panel!
				if(!foundButton)
				{
					// Minus one marks the slot as dropped, and the compaction below skips any slot
					// whose head index is -1.
					headIndex[boundBoxCounter] = -1;
					bodyIndex[boundBoxCounter] = 0;
					footIndex[boundBoxCounter] = 0;
					--noVisibleBoxes;
				}				
			}
			// Now sort indexes
			if(noVisibleBoxes > 0)
			{
				// This moves the kept slots to the front while keeping their order. Example: head
				// indexes [1, 3, 5] with the middle box dropped become [1, -1, 5] with two boxes
				// left. Pass g=0 takes h=0 (index 1), and pass g=1 takes h=2 (index 5), which
				// leaves [1, 5] in the first two slots.
				int next = 0;
				for(int g = 0; g < noVisibleBoxes; ++g)
				{
					for(int h = next; h < 3; ++h)
						if(headIndex[h] != -1)
						{
							headIndex[g] = headIndex[h];
							bodyIndex[g] = bodyIndex[h];
							footIndex[g] = footIndex[h];
							next = h + 1;
							break;
						}
				}
			}
		}

		/// <summary>
		/// Output " style='display:none;'" If Panel Should Be Hidden
		/// </summary>
		/// <param name="writer"></param>
		private void RenderMaximizedDisplay(HtmlTextWriter writer)
		{
			// Call this while the opening tag is still open, before its ">" is written. It adds a
			// style attribute, so that tag must not already have one.
			if(! Internal_CurrentlyMaximized)
				writer.Write(" style=\"display:none;\"");
		}

		/// <summary>
		/// Output " style='display:none;'" If Panel Should Be Hidden
		/// </summary>
		/// <param name="writer"></param>
		private void RenderMinimizedDisplay(HtmlTextWriter writer)
		{
			// This is the inverse of RenderMaximizedDisplay, so exactly one of the _MAX and _MIN
			// rows is hidden.
			if(Internal_CurrentlyMaximized)
				writer.Write(" style=\"display:none;\"");
		}

		private void RenderBottomSpacer(HtmlTextWriter writer)
		{
			// An empty Unit means no spacer at all. Otherwise a 1px-wide transparent image is
			// given the spacer's height, e.g. height="10px".
			if(! BottomSpacer.IsEmpty)
			{
				if(HtmlComments)
				{
					writer.Write("\r\n<!-- Bottom Spacer -->");
				}
				// ====================== Results ======================
				writer.Write("\r\n<div><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"1px\" height=\"");
				writer.Write(BottomSpacer);
				writer.Write("\"/></div>\r\n");
				// =====================================================
			}
			else
			{
				if(HtmlComments)
				{
					writer.Write("\r\n<!-- No Bottom Spacer -->\r\n");
				}
			}			
		}
	
		/// <summary>
		/// The slot must be set before RenderControl, because the child reads
		/// Internal_PanelRendering while it renders.
		/// </summary>
		private void RenderHeadChild(HtmlTextWriter writer, int boxNumber)
		{
			Internal_PanelRendering = boxNumber;		// Set Panel Rendering
			Controls[headIndex[boxNumber]].RenderControl(writer);
		}

		/// <summary>
		/// The same body control is rendered twice per box, once through this method and once
		/// through RenderBodyMinChild.
		/// </summary>
		private void RenderBodyMaxChild(HtmlTextWriter writer, int boxNumber)
		{
			Internal_PanelRendering = boxNumber;		// Set Panel Rendering
			Internal_PanelRenderingMax = true;			// Set Max Rendering
			Controls[bodyIndex[boxNumber]].RenderControl(writer);
		}

		private void RenderBodyMinChild(HtmlTextWriter writer, int boxNumber)
		{
			Internal_PanelRendering = boxNumber;		// Set Panel Rendering
			Internal_PanelRenderingMax = false;			// Set Min Rendering
			Controls[bodyIndex[boxNumber]].RenderControl(writer);
		}

		/// <summary>
		/// Feet are paired with boxes by position only. The N-th visible foot always goes with box
		/// N.
		/// </summary>
		private void RenderFootChild(HtmlTextWriter writer, int boxNumber)
		{
			Internal_PanelRendering = boxNumber;		// Set Panel Rendering
			Controls[footIndex[boxNumber]].RenderControl(writer);
		}

		private void RenderWidth(HtmlTextWriter writer, int boxNumber)
		{
			// The width comes from the box's head and is written only when it is set and not a
			// percentage. The same head width is applied to the top, head, body and foot cells of
			// that box, so they line up.
			if(!((ActionBox_Head)Controls[headIndex[boxNumber]]).Width.IsEmpty
				&& !(((ActionBox_Head)Controls[headIndex[boxNumber]]).Width.Type == UnitType.Percentage))
			{
				writer.Write(" width=\"");
				writer.Write(((ActionBox_Head)Controls[headIndex[boxNumber]]).Width);
				writer.Write("\"");
			}
		}

		/// <summary>
		/// The index must be "1", "2" or "3", matching the number used in that box's "N_shadow" and
		/// "N_top_td" ids. Nothing is emitted unless shadows are enabled.
		/// </summary>
		private void RenderShadowAdjustmentJavascript(HtmlTextWriter writer, string index)
		{
			if (InternalSettings_BoundBoxShadow)
				DynamicResizing.RenderShadowAdjustmentJavascript(this, this.ClientID + index, writer);
		}
		#endregion

		#region single box
		/// <summary>
		/// Single layout with three columns: a 5px edge, the content and a 5px edge. The rows are
		/// the head top, head middle, head base, a body slice, the maximized body, the minimized
		/// body and the notes. The table's 1px width lets it shrink to the widths of its cells.
		/// </summary>
		private void RenderSingle(HtmlTextWriter writer)
		{
			// ====================== Start ======================
			writer.Write("\r\n\t<table width=\"1px\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("\r\n\t<tr>\r\n");
			
			// ================== Main Head Top ==================
			writer.Write("\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TC\"");
			RenderUtils.RenderId(writer, this,"1_top_td");
			RenderWidth(writer,0);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>\r\n");
			// ================= Main Head Middle ================
			writer.Write("\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_Bg\"");
			RenderWidth(writer,0);
			writer.Write(">\r\n");
				RenderHeadChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>\r\n");
			// ================== Main Head Base =================
			writer.Write("\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>");
			// The shadow image starts with visibility hidden. Unlike the spacer images, it comes
			// from Internal_ImagePath rather than Internal_CommonImagePath.
			if (InternalSettings_BoundBoxShadow)
			{
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"");
				RenderUtils.RenderId(writer, this, "1_shadow_td");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this,"1_shadow");
				writer.Write(" alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>");
			}
			else
			{
				// ================= Body Top Slice Not Used =========
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			
			writer.Write("\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Maximized Version Start -->\r\n\t<!-- ======================= -->\r\n");

			// ============ Panel 1 Available On Maximize ========
			writer.Write("\r\n\t<tr");
			// Both the maximized row and the minimized row are always emitted. The cookie
			// preference only decides which of the two is hidden.
			RenderUtils.RenderId(writer, this, "_MAX");
			RenderMaximizedDisplay(writer);
			writer.Write(">\r\n");
			// colspan 3 makes the body span the box's edge, content and edge columns, so the body
			// has no side edge cells.
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer,0);
			writer.Write(">\r\n");
				RenderBodyMaxChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Maximized Version End -->\r\n\t<!-- ===================== -->\r\n\r\n\t<!-- Minimized Version Start -->\r\n\t<!-- ======================= -->\r\n\r\n");

			// ============ Panel 1 Available On Minimize ========
			writer.Write("\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_MIN");
			RenderMinimizedDisplay(writer);
			writer.Write(">\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer,0);
			writer.Write(">\r\n");
				RenderBodyMinChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Minimized Version End -->\r\n\t<!-- ===================== -->\r\n");

			if (HtmlComments)
				writer.Write("\r\n\t<!-- Notes -->\r\n\t<!-- ===== -->\r\n");

			// ================= Footer Line =====================
			if (MinimizeNotes)
			{
				// With MinimizeNotes set, the notes row gets its own id and follows the maximized
				// row's visibility. Otherwise the notes row is always shown.
				writer.Write("\r\n\t<tr");
				RenderUtils.RenderId(writer, this, "_N");
				RenderMaximizedDisplay(writer);
				writer.Write(">\r\n");
			}
			else
			{
				writer.Write("\r\n\t<tr>\r\n");				
			}
			writer.Write("\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");
			
			writer.Write("\t\t<td valign=\"top\"");			
			RenderWidth(writer,0);			
			writer.Write(">\r\n");
				RenderFootChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n");

			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");

			writer.Write("\t</tr>\r\n\r\n\t</table>\r\n");			

			// Written after the table is closed, so the shadow elements it refers to already exist
			// in the output.
			RenderShadowAdjustmentJavascript(writer, "1");
		}
		#endregion

		#region dual box
		/// <summary>
		/// Dual layout with seven columns: three for box 1, a 10px gap column, and three for box 2.
		/// Every row has to keep this column count, or the boxes shift out of line.
		/// </summary>
		private void RenderDual(HtmlTextWriter writer)
		{
			// ====================== Start ======================
			writer.Write("\r\n\t<table width=\"1px\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("\r\n\t<tr>\r\n");

			// ================== Main Head Top ==================
			writer.Write("\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TC\"");
			RenderUtils.RenderId(writer,this, "1_top_td");
			RenderWidth(writer, 0);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");
			// The 10px gap cell is repeated in every row, including the body, slice and notes
			// rows, to keep the two boxes' columns aligned.
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\r\n");
			writer.Write("        <td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TC\"");
			RenderUtils.RenderId(writer, this, "2_top_td");
			RenderWidth(writer, 1);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>\r\n");
			// ================= Main Head Middle ================
			writer.Write("\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_Bg\"");
			RenderWidth(writer,0);
			writer.Write(">\r\n");
				RenderHeadChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_Bg\"");
			RenderWidth(writer,1);
			writer.Write(">\r\n");
				RenderHeadChild(writer, 1);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>\r\n");
			// ================== Main Head Base =================
			writer.Write("\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>");
			if (InternalSettings_BoundBoxShadow)
			{
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"");
				RenderUtils.RenderId(writer, this, "1_shadow_td");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this,"1_shadow");
				writer.Write(" alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>");
			}
			else
			{
				// ================= Body Top Slice Not Used =========
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>");
			if (InternalSettings_BoundBoxShadow)
			{
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"");
				RenderUtils.RenderId(writer, this, "2_shadow_td");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this,"2_shadow");
				writer.Write(" alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>");
			}
			else
			{
				// ================= Body Top Slice Not Used =========
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}

			writer.Write("\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Maximized Version Start -->\r\n\t<!-- ======================= -->\r\n");
	
			// ============ Panel 1 Avaliable On Maximize ========
			writer.Write("\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_MAX");
			RenderMaximizedDisplay(writer);
			writer.Write(">\r\n");
			// This body spans box 1's three columns. The gap cell and then box 2's body follow in
			// the same row.
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 0);
			writer.Write(">\r\n");
				RenderBodyMaxChild(writer, 0);
			writer.Write("\r\n\t\t</td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 1);
			writer.Write(">\r\n");
				RenderBodyMaxChild(writer, 1);
			writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Maximized Version End -->\r\n\t<!-- ===================== -->\r\n\r\n\t<!-- Minimized Version Start -->\r\n\t<!-- ====================== -->\r\n");

			// ============ Panel 1 Available On Minimize ========
			writer.Write("\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_MIN");
			RenderMinimizedDisplay(writer);
			writer.Write(">\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 0);
			writer.Write(">\r\n");
				RenderBodyMinChild(writer, 0);
			writer.Write("\r\n\t\t</td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");			
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");				

			writer.Write("\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 1);
			writer.Write(">\r\n");
				RenderBodyMinChild(writer, 1);
			writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Minimized Version End -->\r\n\t<!-- ===================== -->\r\n");

			if (HtmlComments)
				writer.Write("\r\n\t<!-- Notes -->\r\n\t<!-- ===== -->\r\n");

			// ================= Footer Line =====================
			if (MinimizeNotes)
			{
				// One notes row holds both feet, so MinimizeNotes hides or shows the notes of both
				// boxes together.
				writer.Write("\r\n\t<tr");
				RenderUtils.RenderId(writer, this, "_N");
				RenderMaximizedDisplay(writer);
				writer.Write(">\r\n");
			}
			else
			{
				writer.Write("\r\n\t<tr>\r\n");				
			}
			writer.Write("\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");

			writer.Write("\t\t<td valign=\"top\"");			
			RenderWidth(writer,0);			
			writer.Write(">\r\n");
				RenderFootChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>");			
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");				

			writer.Write("\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");

			writer.Write("\t\t<td valign=\"top\"");			
			RenderWidth(writer, 1);			
			writer.Write(">\r\n");
				RenderFootChild(writer, 1);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");
			writer.Write("\t</tr>\r\n\r\n\t</table>\r\n\r\n");

			// There is one script call per box, in the same order as the box numbers used in the
			// ids.
			RenderShadowAdjustmentJavascript(writer, "1");
			RenderShadowAdjustmentJavascript(writer, "2");
		}
		#endregion

		#region triple box
		/// <summary>
		/// Triple layout with eleven columns: 3 + gap + 3 + gap + 3. Without any head widths, the
		/// fixed parts come to 3 × 10px of edges plus 2 × 10px of gaps, which is 50px before
		/// content.
		/// </summary>
		private void RenderTriple(HtmlTextWriter writer)
		{
			// ====================== Start ======================
			writer.Write("\r\n\t<table width=\"1px\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
			writer.Write("\r\n\t<tr>\r\n");

			// ============= Head Top =============
			writer.Write("\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TC\"");
			RenderUtils.RenderId(writer, this, "1_top_td");
			RenderWidth(writer, 0);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TC\"");
			RenderUtils.RenderId(writer, this, "2_top_td");
			RenderWidth(writer, 1);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TC\"");
			RenderUtils.RenderId(writer, this, "3_top_td");
			RenderWidth(writer, 2);
			writer.Write("><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_TR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>\r\n");
			// ============== Head Middle =========
			writer.Write("\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_Bg\"");
			RenderWidth(writer,0);
			writer.Write(">\r\n");
				RenderHeadChild(writer, 0);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_Bg\"");
			RenderWidth(writer,1);
			writer.Write(">\r\n");
				RenderHeadChild(writer, 1);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_ML\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_Bg\"");
			RenderWidth(writer, 2);
			writer.Write(">\r\n");
				RenderHeadChild(writer, 2);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_MR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");

			writer.Write("\t</tr>\r\n\r\n\t<tr>\r\n");
			// ============= Head Base ============
			writer.Write("\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BL\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BC\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			writer.Write("\t\t<td class=\"BB_Head_BR\"><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>\r\n");
			
			writer.Write("\t</tr>\r\n\r\n\t<tr>");
			// Each of the three slice cells chooses between a shadow and a plain spacer on its
			// own. All three follow the same InternalSettings_BoundBoxShadow setting.
			if (InternalSettings_BoundBoxShadow)
			{
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"");
				RenderUtils.RenderId(writer, this, "1_shadow_td");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this,"1_shadow");
				writer.Write(" alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>");
			}
			else
			{
				// ================= Body Top Slice Not Used =========
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>");
			if (InternalSettings_BoundBoxShadow)
			{
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"");
				RenderUtils.RenderId(writer, this, "2_shadow_td");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this,"2_shadow");
				writer.Write(" alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>");
			}
			else
			{
				// ================= Body Top Slice Not Used =========
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>");
			if (InternalSettings_BoundBoxShadow)
			{
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"");
				RenderUtils.RenderId(writer, this, "3_shadow_td");
				writer.Write("><img");
				RenderUtils.RenderId(writer, this,"3_shadow");
				writer.Write(" alt=\"\" src=\"");
				writer.Write(Internal_ImagePath);
				writer.Write("BoundBox_Shadow.png\" width=\"1px\" height=\"10px\" style=\"visibility:hidden;\"/></td>");
			}
			else
			{
				// ================= Body Top Slice Not Used =========
				writer.Write("\r\n\t\t<td colspan=\"3\" class=\"BB_Body_Slice\"><img alt=\"\" src=\"");
				writer.Write(Internal_CommonImagePath);
				writer.Write("s.gif\" width=\"5px\" height=\"5px\"/></td>");
			}

			writer.Write("\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Maximized Version Start -->\r\n\t<!-- ======================= -->\r\n");
	
			// ============ Panel Available On Maximize ========
			writer.Write("\r\n\t<tr");
			// The _MAX and _MIN row ids are shared by all boxes, so all boxes switch between
			// maximized and minimized together.
			RenderUtils.RenderId(writer, this, "_MAX");
			RenderMaximizedDisplay(writer);
			writer.Write(">\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 0);
			writer.Write(">\r\n");
				RenderBodyMaxChild(writer, 0);
			writer.Write("\r\n\t\t</td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 1);
			writer.Write(">\r\n");
				RenderBodyMaxChild(writer, 1);
			writer.Write("\r\n\t\t</td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer, 2);
			writer.Write(">\r\n");
				RenderBodyMaxChild(writer, 2);
			writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Maximized Version End -->\r\n\t<!-- ===================== -->\r\n\r\n\t<!-- Minimized Version Start -->\r\n\t<!-- ====================== -->\r\n");

			// ============ Panel Available On Minimize ========
			writer.Write("\r\n\t<tr");
			RenderUtils.RenderId(writer, this, "_MIN");
			RenderMinimizedDisplay(writer);
			writer.Write(">\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");
			RenderWidth(writer,0);
			writer.Write(">\r\n");
				RenderBodyMinChild(writer, 0);
			writer.Write("\r\n\t\t</td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");			
			RenderWidth(writer, 1);
			writer.Write(">\r\n");
				RenderBodyMinChild(writer, 1);
			writer.Write("\r\n\t\t</td>");
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n");

			writer.Write("\r\n");
			writer.Write("\t\t<td colspan=\"3\" class=\"BB_Body BB_Body_Pad\" style=\"padding:0px 10px 5px 10px;\" valign=\"top\"");			
			RenderWidth(writer, 2);
			writer.Write(">\r\n");
				RenderBodyMinChild(writer, 2);
			writer.Write("\r\n\t\t</td>\r\n\t</tr>\r\n");
			if (HtmlComments)
				writer.Write("\r\n\t<!-- Minimized Version End -->\r\n\t<!-- ===================== -->\r\n");

			if (HtmlComments)
				writer.Write("\r\n\t<!-- Notes -->\r\n\t<!-- ===== -->\r\n");

			// ================= Footer Line =====================
			if (MinimizeNotes)
			{
				// As in the other layouts, this single notes row holds all three feet.
				writer.Write("\r\n\t<tr");
				RenderUtils.RenderId(writer, this, "_N");
				RenderMaximizedDisplay(writer);
				writer.Write(">\r\n");				
			}
			else
			{
				writer.Write("\r\n\t<tr>\r\n");				
			}
			writer.Write("\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");

			writer.Write("\t\t<td valign=\"top\"");			
			RenderWidth(writer,0);			
			writer.Write(">\r\n");
				RenderFootChild(writer, 0);
			writer.Write("\r\n\t</td>\r\n");
			writer.Write("\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>");			
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 1 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n"); 

			writer.Write("\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");

			writer.Write("\t\t<td valign=\"top\"");			
			RenderWidth(writer, 1);			
			writer.Write(">\r\n");
				RenderFootChild(writer, 1);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>");			
			if (HtmlComments)
				writer.Write("\r\n\t\t<!-- Gap 2 -->");
			writer.Write("\r\n\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"10px\" height=\"5px\"/></td>\r\n"); 

			writer.Write("\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");

			writer.Write("\t\t<td valign=\"top\"");			
			RenderWidth(writer, 2);			
			writer.Write(">\r\n");
				RenderFootChild(writer, 2);
			writer.Write("\r\n\t\t</td>\r\n");
			writer.Write("\t\t<td><img alt=\"\" src=\"");
			writer.Write(Internal_CommonImagePath);
			writer.Write("s.gif\" width=\"5px\" height=\"1px\"/></td>\r\n");
			writer.Write("\t</tr>\r\n\r\n\t</table>\r\n\r\n");				

			// The indexes "1", "2" and "3" match the shadow and top ids written for boxes one to
			// three above.
			RenderShadowAdjustmentJavascript(writer, "1");
			RenderShadowAdjustmentJavascript(writer, "2");
			RenderShadowAdjustmentJavascript(writer, "3");
		}
		#endregion
	}
}
