/*
 * Code-behind for the wizards left navigation control. SelectedItem marks one menu entry as
 * selected by its control ID. Page_Load hides the cloning link when that feature is off, and shows
 * the Android upgrade link only when GS.gs_IsAndroidEnabled is set.
 */
using System;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public partial class wizardsLeftMenu : CWWBaseControl
	{
		public string SelectedItem
		{
			set
			{
				// Tries the value plus "_link" first, then the bare value when it is non-empty.
				// For example, "clone" finds clone_link. A match that is neither a
				// LeftNavPanel_Item nor a LeftNavPanel_SubItem is ignored, and so is no match at
				// all.
				System.Web.UI.Control selectedItem = Leftnavpanel_body1.FindControl (value + "_link");
				if (null == selectedItem && "" != value)
				{
					selectedItem = Leftnavpanel_body1.FindControl (value);
				}
				if (null != selectedItem)
				{
					if (selectedItem is LeftNavPanel_Item)
					{
						((LeftNavPanel_Item) selectedItem).Selected = true;
					}
					else if (selectedItem is LeftNavPanel_SubItem)
					{
						((LeftNavPanel_SubItem) selectedItem).Selected = true;
					}
				}
			}
		}

		#region Constructor

		public wizardsLeftMenu()
		{
			Init += new System.EventHandler(this.Page_Init);
		}
		#endregion

		protected void Page_Init(System.Object sender, System.EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
		}

		/// <summary>
		///      Required method for Designer support - do not modify
		///      the contents of this method with the code editor.
		///      for an example of how to do this see copyFile.aspx.cs
		/// </summary>
		private void InitializeComponent()
		{
		}

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Feature.IsFeatureEnabled(Feature.FeatureType.ConfigurationCloning, GS))
            {
                clone_link.Visible = false;
            }
            upgradeAndroid_link.Visible = GS.gs_IsAndroidEnabled;
        }
    }
}
