using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// A setting's result in a configuration task's details (the ResultStatus column), as the task results
	/// page shows it; the numbers are those of CSTRResult (WARNING: passed with a warning, guest access allowed).
	/// </summary>
	public enum ResultStatus
	{
		RESULT_UNKNOWN = (int)CSTRResult.Unknown,
		RESULT_OKAY = (int)CSTRResult.Passed,
		RESULT_FAILED = (int)CSTRResult.Failed,
		RESULT_WARNING = (int)CSTRResult.Warning,
		WARNING = (int)CSTRResult.PassedWithGuestAllowed,
	}
}
