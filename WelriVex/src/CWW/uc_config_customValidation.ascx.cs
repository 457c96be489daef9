using System;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for uc_config_customValidation.
	/// </summary>
	public class uc_config_customValidation : CWWBaseControl
	{
		protected System.Web.UI.WebControls.CustomValidator val_customValidator;
		protected System.Web.UI.WebControls.Image img_customValidator;

		private const string ERROR_IMAGE_URL = "~/images/error.gif";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The image URL is resolved only on the first request; on postback the resolved value
			// is expected to come back from view state.
			if (!Page.IsPostBack)
			{
				img_customValidator.ImageUrl = Page.ResolveUrl(ERROR_IMAGE_URL);
			}
		}
		
		/// <summary>
		/// Exposes the validator so the hosting page can set its message and validity.
		/// </summary>
		public System.Web.UI.WebControls.CustomValidator CustomValidator
		{
			get
			{
				return val_customValidator;
			}
		}
	}
}
