using System.Collections.Generic;

namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// One entry per distinct search string, listing every page it was found on.
	/// </summary>
	public class ContentMatch
	{
		public string StringFound { get; set; }
		public List<int> FoundOnPages { get; set; }
	}
}
