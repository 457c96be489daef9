using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class Devices_ConfigSets_Security_AccessControl_RestrictionCtrl : System.Web.UI.UserControl
	{
		protected Table restrictable;
		protected RadioButton _RdoNoRestriction;
		protected StyledLabel _LblNotRestricted;
		protected RadioButton _RdoRestricted;
		protected StyledLabel _LblRestricted;
		protected TextBox _TxtServerNames;

		/// <summary>
		/// Restricted means the "no restriction" button is unchecked, so with neither button
		/// checked the getter still reports true.
		/// </summary>
		public bool IsRestricted
		{
			get
			{
				return ! _RdoNoRestriction.Checked ;
			}
			set
			{
				// Both buttons are set together so the pair never shows a stale selection.
				_RdoNoRestriction.Checked = ! value;
				_RdoRestricted.Checked    = value;
			}
		}

		public string RestrictedList
		{
			get
			{
				return _TxtServerNames.Text;
			}
			set
			{
				_TxtServerNames.Text = value;
			}
		}

		// Overrides
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			// Add clientside javascript
			_RdoNoRestriction.Attributes.Add("OnClick", GetJavascript());
			// The same script goes on both buttons, because it reads which one is checked rather
			// than which one was clicked.
			_RdoRestricted.Attributes.Add("OnClick", GetJavascript());

			// Set initial states
			if ( _RdoNoRestriction.Checked )
			{
				// This sets the state for each render; between renders the client script
				// keeps labels and text box in step as the user clicks.
				_LblRestricted.Enabled = false;
				_TxtServerNames.Enabled = false;
				_LblNotRestricted.Enabled = true;
			}
			else
			{
				_LblNotRestricted.Enabled = false;
				_LblRestricted.Enabled = true;
				_TxtServerNames.Enabled = true;
			}
		}

		// Private Methods
		private string GetJavascript()
		{
			// The client IDs are built in on the server, so the script matches the naming
			// container this control is placed in.
			StringBuilder sb = new StringBuilder();

			// Not Restricted
			sb.Append("if($get('" + _RdoNoRestriction.ClientID + "').checked)");
			sb.Append("{ Label.Set('" + _LblRestricted.ClientID + "','disable');");
			sb.Append("  Label.Set('" + _TxtServerNames.ClientID + "','disable');");
			sb.Append("  $get('" + _TxtServerNames.ClientID + "').disabled = true;");
			sb.Append("  Label.Set('" + _LblNotRestricted.ClientID + "','enable');}");

			// Restricted
			sb.Append("else { Label.Set('" + _LblRestricted.ClientID + "','enable');");
			sb.Append("  Label.Set('" + _TxtServerNames.ClientID + "','enable');");
			sb.Append("  $get('" + _TxtServerNames.ClientID + "').disabled = false;");
			sb.Append("Label.Set('" + _LblNotRestricted.ClientID + "','disable'); } ");

			return sb.ToString();
		}
	}
}
