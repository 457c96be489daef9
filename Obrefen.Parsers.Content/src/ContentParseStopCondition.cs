namespace Obrefen.Parsers.Content
{
	/// <summary>
	/// Specifies on what condition the content parser should stop evalueating the source content.
	/// </summary>
	public enum ContentParseStopCondition
	{
		/// <summary>
		/// Indicates that parsing should stop as soon as the first target strings is found
		/// in the content.
		/// </summary>
		FirstMatch = 0,

		/// <summary>
		/// Indicates that parsing should stop as soon as <see cref="ContentParseParams.StringsToFind">all target strings</see> 
		/// have been found in the content.
		/// </summary>
		FoundAllStrings,

		/// <summary>
		/// Indicates that parsing should evaluate the complete document and not stop until reaching the 
		/// end of the document.
		/// </summary>
		EndOfDocument
	}
}
