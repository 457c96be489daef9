using System.IO;

namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// Types a file by scanning its text lines for the first PostScript or PCL XL header marker.
	/// </summary>
	public class MimeType
	{
		public string inputfile { get; }
		public string mimeTypeVal { get; private set; }
		/// <summary>
		/// Counts the lines read, including the one holding the marker.
		/// </summary>
		public int lineNo { get; private set; }

		private MimeType(string filename)
		{
			inputfile = filename;
			mimeTypeVal = "application/unknown";
			lineNo = 0;
		}

		public static MimeType Create(string filename)
		{
			MimeType mimetest = new MimeType(filename);
			getMimeTypeFromDocument(mimetest);
			return mimetest;
		}

		private static string getMimeTypeFromDocument(MimeType mt)
		{
			string targetPostscript = "%!PS-Adobe-3.0";
			string targetPCLXL = "@PJL ENTER LANGUAGE=PCLXL";

			// A missing file, or one with neither marker, stays "application/unknown".
			if (File.Exists(mt.inputfile))
			{
				string line;
				// Read the file sequentially.
				using (StreamReader file = new StreamReader(mt.inputfile))
				{
					// While not at the end of the file, read lines from the file.
					while ((line = file.ReadLine()) != null)
					{
						mt.lineNo++;
						if (line.Contains(targetPostscript))
						{
							mt.mimeTypeVal = "application/postscript";
							// The first marker found wins; a file with both takes whichever comes
							// on the earlier line.
							break;
						}
						else if (line.Contains(targetPCLXL))
						{
							mt.mimeTypeVal = "application/pcl6";
							break;
						}
					}
				}
			}
			else
			{
				mt.mimeTypeVal = "application/unknown";
			}

			return mt.mimeTypeVal;
		}
	}
}
