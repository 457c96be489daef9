using System.Collections;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
	/// <summary>
	/// Creates the color palettes used by graphs.
	/// </summary>
	internal class ColorPaletteFactory
	{
		#region Public Methods
		/// <summary>
		/// Returns null for a palette type not listed here, and callers that index the result will
		/// then fail.
		/// </summary>
		public static string[] GetPalette(PaletteType palette, GraphType graphType)
		{
			string[] colors = null;

			switch(palette)
			{
				case PaletteType.Saturated:
					colors = CreateSaturatedPalette(graphType);
					break;
				case PaletteType.Pastel:
					colors = CreatePastelPalette(graphType);
					break;
				case PaletteType.GrayScale:
					colors = CreateGrayScalePalette(graphType);
					break;
			}

			return colors;
		}

		/// <summary>
		/// Colours advance per point and again per item, wrapping to the start, so adjacent items
		/// do not begin on the same colour. For example, with ten colours, one item with three
		/// points uses 0, 1, 2 and the next item starts at 4.
		/// </summary>
		public static void ColorizeGraphItems(Data.Graph graph, PaletteType palette, GraphType graphType)
		{
			string[] colorRange = GetPalette(palette, graphType);

			int colorIndex=0;
			foreach(Data.GraphItem item in graph.GraphItems)
			{

				item.Color = colorRange[colorIndex];

				foreach(Data.GraphItemPoint itemPoint in item.Points)
				{
					//Set all points to be the same color as the item.
					itemPoint.Color = colorRange[colorIndex];
					if(colorIndex < colorRange.Length - 1)
						colorIndex++;
					else
						colorIndex = 0;

				}

				if(colorIndex < colorRange.Length - 1)
					colorIndex++;
				else
					colorIndex = 0;
			}
		}
		#endregion

		#region Private Methods
		private static string[] CreateSaturatedPalette(GraphType graphType)
		{
			ArrayList colors = new ArrayList();
			
			colors.Add("#ff0000"); //red
			colors.Add("#339933"); //green
			colors.Add("#6600ff"); //purple
			colors.Add("#00ffff"); //cyan
			colors.Add("#ff33cc"); //magenta

			// Line graphs leave out yellow, so their palette has nine colours instead of ten;
			// colour positions after magenta shift by one.
			if(graphType != GraphType.Line)
				colors.Add("#ffff00"); //yellow
			
			colors.Add("#ff9933"); //orange
			colors.Add("#663333"); //brown
			colors.Add("#999999"); //gray
			colors.Add("#33ff00"); //lime
			return (string[])colors.ToArray(typeof(string));
		}

		private static string[] CreatePastelPalette(GraphType graphType)
		{
			ArrayList colors = new ArrayList();

			colors.Add("#ffb2b2"); //red
			colors.Add("#6b996b"); //green
			colors.Add("#d1b2ff"); //purple
			colors.Add("#b2ffff"); //cyan
			colors.Add("#ffb2ec"); //magenta

			if(graphType != GraphType.Line)
				colors.Add("#ffffb2"); //yellow
			
			colors.Add("#ffd9b2"); //orange
			colors.Add("#cb8d9d"); //brown
			colors.Add("#b3b3b3"); //gray
			colors.Add("#c2ffb2"); //lime
			return (string[])colors.ToArray(typeof(string));
		}

		private static string[] CreateGrayScalePalette(GraphType graphType)
		{
			ArrayList colors = new ArrayList();

			// The order steps through dark, mid and light shades in turn, so neighbouring series
			// differ in brightness.
			colors.Add("#1b1b1b"); //dark gray
			colors.Add("#5e5e5e"); //light gray
			colors.Add("#ababab"); //nearly white

			colors.Add("#303030"); //almost black
			colors.Add("#777777"); //gray
			colors.Add("#c6c6c6"); //almost white

			colors.Add("#464646"); //darker gray
			colors.Add("#909090"); //medium gray
			colors.Add("#e2e2e2"); //near white

			// Line graphs leave out white, so their palette has nine shades instead of ten.
			if(graphType != GraphType.Line)
				colors.Add("#ffffff"); //white

			return (string[])colors.ToArray(typeof(string));
		}

		#endregion
	}
}
