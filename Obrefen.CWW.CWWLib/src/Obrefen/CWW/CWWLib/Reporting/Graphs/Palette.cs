using System.Collections;
using System.Drawing;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
	/// <summary>
	/// Provides the colors of a graph palette.
	/// </summary>
	internal class Palette
	{
		private IEnumerator _colors;
		public Palette(PaletteType paletteType, GraphType graphType)
		{
			// The enumerator is created once and stands before the first element, so callers must
			// call MoveNext before reading Current; it never wraps.
			_colors = ColorPaletteFactory.GetPalette(paletteType, graphType).GetEnumerator();
		}

		public IEnumerator Colors 
		{
			get{return _colors;}
		}

		public static Color GetDefaultColor(int ordinal, PaletteType paletteType, GraphType graphType)
		{
			string[] colors = ColorPaletteFactory.GetPalette(paletteType, graphType);
			// The ordinal wraps around the palette. For example, ordinal 12 with ten colours gives
			// index 2. A negative ordinal gives a negative index and throws.
			int index = ordinal % colors.Length;

			return System.Drawing.ColorTranslator.FromHtml(colors[index]);
		}
	}
}
