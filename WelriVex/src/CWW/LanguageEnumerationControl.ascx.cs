/*
 * Shows a language drop-down whose items come from LanguageEnumerationsDB. Each item's text is
 * localized through LangObject and its value is the lowercase culture ISO code. The list is filled
 * lazily, either on the first page load or when SelectedLanguage is set before that. Title and
 * Width only forward their values to the header and box controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW {
	public  class LanguageEnumerationControl : CWWBaseControl {

		#region Constructor
		public LanguageEnumerationControl() {}
		#endregion

		#region member variables
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox ctrlBoundBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head ctrlHead;
		protected System.Web.UI.WebControls.DropDownList ddlLanguages;
		/// <summary>
		/// Defaults to Reports, the first and only member of Modes.
		/// </summary>
		private LanguageEnumerationControl.Modes m_mode;
		#endregion

		#region public properties
        /// <summary>
        /// enum to determine which display mode to use when rendering the control
        /// </summary>
		public LanguageEnumerationControl.Modes Mode {
			get {
				return this.m_mode;
			}
			set{
				this.m_mode = value;
			}
		}
		public string Title  {
			// Write-only; the header control is cast to WidgetWithSkin_Text so its Text can be
			// set.
			set {
				((Obrefen.Gardetra.WidgetsServerControls.WidgetWithSkin_Text) this.ctrlHead).Text = value;
			}
		}
		public int Width  {
			set {
				// The value is taken as pixels, so 250 gives a 250px box.
				this.ctrlBoundBox.Width = Unit.Pixel(value);
			}
		}
		public string SelectedLanguage {
			get{
				return this.ddlLanguages.SelectedValue;
			}
			set{
				// Fills the list first so a caller setting this before Page_Load still finds items
				// to match against.
				if(this.ddlLanguages.Items.Count == 0) { this.Setup_LanguageList(); }
				// Item values are stored lowercase, so the code is lowercased both for the lookup
				// and for the assignment; an unknown code leaves the current selection unchanged.
				if(this.langInList(value)) { this.ddlLanguages.SelectedValue = value.ToLower(); }
			}
		}

		public enum Modes {
            Reports,
        }
		#endregion

		#region page load

		/// <summary>
		/// initialize the control
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e) {
			if(!this.Page.IsPostBack){
				// Only builds the list on the first request, and only if SelectedLanguage has not
				// already filled it.
				if(this.ddlLanguages.Items.Count == 0) { this.Setup_LanguageList(); }

				// No mode currently adds behaviour; Reports falls through with no action.
				switch (this.m_mode) 
				{
					case Modes.Reports:
						break;
				}
			}
		} // Page_Load
		
		#endregion

		#region Event Handlers
		private bool langInList(string lang)
		{
			return this.ddlLanguages.Items.FindByValue(lang.ToLower()) != null;
		}

		// create the list of languages for the user
		private void Setup_LanguageList()
		{
			if(this.ddlLanguages.Items.Count <= 0)
			{
				using(IDataReader reader = new LanguageEnumerationsDB(GS.Dsn).getAll())
				{
					while(reader.Read())
					{
						// Lowercased here so it matches the lowercase lookups in langInList and
						// SelectedLanguage.
						string tempLang = getDBString(reader, "le_CultureISOCode").ToLower();
						// The row's le_stringEnum is used as a key into the user's language
						// strings to produce the display text.
						this.ddlLanguages.Items.Add(new ListItem(this.LangObject.getStringUncoded(this.LangID, getDBString(reader, "le_stringEnum")),tempLang));
					}
				}
			}
		}
		#endregion

		#region Web Form Designer generated code
		protected override void OnInit(EventArgs e) {
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {

		}
		#endregion
	}
}
