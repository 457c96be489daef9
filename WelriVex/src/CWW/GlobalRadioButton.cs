using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Obrefen.CWW
{
	/// <summary>
	/// A radio button whose group spans naming containers (the rows of a repeater, as on the new discovery
	/// method page): it posts under its GroupName as given, with its UniqueID as the value, so a single choice
	/// is made across all rows and read back from Request.Form[GroupName].
	/// </summary>
	public class GlobalRadioButton : RadioButton
	{
		protected override void Render(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, GroupName);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, UniqueID);
			if (Checked)
				writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			if (!Enabled)
				writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			if (!string.IsNullOrEmpty(Text))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID);
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
				writer.Write(HttpUtility.HtmlEncode(Text));
				writer.RenderEndTag();
			}
		}
	}
}
