using System.Collections;
using System.Windows.Forms;

namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// Typed indexer. A non-BasePage entry throws InvalidCastException on read.
	/// </summary>
	public class PropertyPageCollection : ArrayList {
		public new BasePage this[int index]  {
			get {
				return (BasePage)base[index];
			}
		}
	}
}
