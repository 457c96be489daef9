using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// Results of parsing one or more documents for content.
	/// </summary>
	public class ContentParseResult
	{
		/// <summary>
		/// Signal whether a match was found based on the content parsing stop condition.
		/// </summary>
		public bool MatchFound => (Matches != null) && (Matches.Any());

		/// <summary>
		/// If the OCR encountered a failure of any kind, it will be recorded here.
		/// </summary>
		public Exception Exception { get; set; }

		/// <summary>
		/// Signals that OCR parsing complete with no internal exceptions.
		/// </summary>
		public bool Success { get; set; } = false;

		/// <summary>
		/// All strings found within the OCR, if any.
		/// </summary>
		public List<ContentMatch> Matches { get; set; } = new List<ContentMatch>();

		/// <summary>
		/// The number of pages evaluated against the content.
		/// </summary>
		public int NumberOfPagesEvaluated { get; set; } = 0;
	}
}
