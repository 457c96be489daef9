using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;	
namespace Obrefen.CWW
{
/// <summary>
///		Summary description for PanelHeader.
/// </summary>
	public class PanelHeader : CWWBaseControl
	{
		protected SmartShowHide ucSSH;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel	labelPanel;

		private string	m_operatesOn = "";
		public string OperatesOn			
		{
			set { m_operatesOn = value; }
		}

		private bool m_startHidden = true;
		public bool StartHidden
		{
			get { return m_startHidden; }
			set { m_startHidden = value; }
		}

		public string Label
		{
            get {
                return labelPanel.Text;
            }

            set {
                labelPanel.Text = value;
            }
        }

		/// <summary>
		/// Setting enumName resolves the localized title at once when the label and language data
		/// exist; Page_Load resolves it again on first load.
		/// </summary>
		private string  m_enumName   = "";
		public  string  enumName   
		{
		  set 
		  {
			m_enumName = value;
			if(labelPanel != null && LangObject != null && LangID != null)
			{
				labelPanel.Text = LangObject.getString( LangID, value ) ;
			}
		  }
		}

		public string CssClass
		{
			set{}
		}

        /// <summary>
        /// The argument is ignored; IDs come from m_operatesOn, a comma-separated list of sibling
        /// control IDs. Each ID must exist in Parent or FindControl returns null and ClientID
        /// throws.
        /// </summary>
        private string GetClientIDsForControls(string controls)
        {
            StringBuilder builder = new StringBuilder();

            foreach (string control in m_operatesOn.Split(','))
            {
                builder.AppendFormat("{0},", this.Parent.FindControl(control).ClientID);
            }

            // Removes the trailing comma, e.g. "a,b," becomes "a,b".
            if (builder.Length > 0)
                builder.Remove(builder.Length - 1, 1);

            return builder.ToString();
        }

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The initial show/hide state and title are set only on first load; postbacks keep the
			// state from view state.
			if(!Page.IsPostBack)
			{
				if (m_startHidden)
				{
					ucSSH.InitialState = "Hide";
				}
                else
				{
					ucSSH.InitialState = "Show";
				}

				if (m_enumName.Length>0)
                    labelPanel.Text = LangObject.getString(LangID,m_enumName) ;
            }

            // Set on every request so the target client IDs match the current rendering.
            if (ucSSH != null && m_operatesOn.Length>0)
            {
                ucSSH.OperatesOn = GetClientIDsForControls(m_operatesOn);
            }
        }

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
	}
}
