namespace Obrefen.CWW.CustomerView
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	///		Summary description for label
	/// </summary>
	public class Label : CWWBaseControl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lbl_label;
		private int tickCount = 0;

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Each call adds one and shows the new count: 0 becomes "1", then "2".
		/// </summary>
		public void Tick(object stateInfo)
		{
			tickCount = tickCount + 1;
			lbl_label.Text = tickCount.ToString();
		}
	}  // end of Label class
}  // end of Obrefen.CWW.CustomerView namespace
