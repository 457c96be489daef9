using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// Parameters to control how Content Parser will process the input file.
	/// </summary>
	public class ContentParseParams : IEquatable<ContentParseParams>
	{
		/// <summary>
		/// The file to be parsed.  Specify a complete file path.  All necessary derivitive files will be created in the <see cref="WorkingDirectory"/>.
		/// Required.
		/// </summary>
		public string FileToParse { get; set; }

		/// <summary>
		/// List of strings to find in the input document.  Match will be treated as case insensitive and all instances of white space will be ignored.
		/// Required.
		/// </summary>
		public List<string> StringsToFind { get; set; } = new List<string>();

		/// <summary>
		/// Specifies the conditions on which to stop parsing the document.
		/// Defaults to <see cref="ContentParseStopCondition.FirstMatch"/>
		/// </summary>
		public ContentParseStopCondition StopCondition { get; set; } = ContentParseStopCondition.FirstMatch;

		/// <summary>
		/// Relative path of where all working files will be created.  
		/// Typically, will be the path of the printjob child folder.
		/// Required.
		/// </summary>
		public string WorkingDirectory { get; set; }

		/// <summary>
		/// The MIME type of the document that originally caused the job to be held.
		/// Used internally for correcting broken PS files that were received from Office.
		/// Optional.
		/// </summary>
		public string OriginalDocumentMimeType { get; set; }

		/// <summary>
		/// Specifies the amount of time to wait before cancelling further processing.  
		/// After a timeout, the <see cref="ContentParser"/> will stop processing, record any partial results 
		/// and log a warning.  
		/// Defaults to none.
		/// <see cref="ContentParseParams.InfiniteTimeout"/>
		/// </summary>
		public TimeSpan Timeout { get; set; } = InfiniteTimeout;

		/// <summary>
		/// Minus one millisecond is the value CancelAfter treats as never firing, so the default
		/// timeout disables cancellation.
		/// </summary>
		public static TimeSpan InfiniteTimeout = TimeSpan.FromMilliseconds(-1);

		/// <summary>
		/// Specifies a parent-provided cancellation token.
		/// When the user cancells the operation, the parent-provided token will be signalled.
		/// Defaults to nothing.
		/// </summary>
		public CancellationToken ParentCancellationToken { get; set; }

		/// <summary>
		/// Lists the search strings quoted and comma-joined for logging; a CancellationToken is a
		/// struct, so the token line always reads as set.
		/// </summary>
		public override string ToString()
		{
			return 
				$"\tFileToParse: {FileToParse}{Environment.NewLine}" +
				$"\tStringsToFind: [\"{string.Join("\",\"", StringsToFind)}\"]{Environment.NewLine}" +
				$"\tWorkingDirectory: {WorkingDirectory}{Environment.NewLine}" +
				$"\tOriginalDocumentMimeType: {OriginalDocumentMimeType}{Environment.NewLine}" +
				$"\t{nameof(StopCondition)}: {StopCondition}{Environment.NewLine}" +
				$"\t{nameof(Timeout)}: {Timeout}{Environment.NewLine}" +
				$"\tParentCancellationToken: {(ParentCancellationToken == null ? null : "Token is set")}";
		}

		/// <summary>
		/// Timeout and the parent token take no part in equality; paths, MIME type and the string
		/// list compare case-insensitively.
		/// </summary>
		public bool Equals(ContentParseParams other)
		{
			if (other == null)
				return false;

			var stringCompare = StringComparison.OrdinalIgnoreCase;

			return
				string.Equals(FileToParse, other.FileToParse, stringCompare) &&
				AreListsSame(StringsToFind, other.StringsToFind) &&
				string.Equals(WorkingDirectory, other.WorkingDirectory, stringCompare) &&
				string.Equals(OriginalDocumentMimeType, other.OriginalDocumentMimeType, stringCompare) &&
				StopCondition == other.StopCondition;
		}

		/// <summary>
		/// Compares as sets: case, order and duplicates are ignored, so ["A","b","a"] equals
		/// ["B","A"]. A null entry in either list throws.
		/// </summary>
		private bool AreListsSame(List<string> list1, List<string> list2)
		{
			if (list1 == list2)
				return true;

			if ((list1 == null) || (list2 == null))
				return false;

			var l1 = list1
				.Select(s => s.ToLowerInvariant())
				.Distinct()
				.ToList();
			l1.Sort();

			var l2 = list2
				.Select(s => s.ToLowerInvariant())
				.Distinct()
				.ToList();
			l2.Sort();

			return l1.SequenceEqual(l2);
		}
	}
}
