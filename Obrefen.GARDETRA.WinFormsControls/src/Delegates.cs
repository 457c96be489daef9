namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// String lookup by language plus either a key name or a numeric id.
	/// </summary>
	public interface ILangData {
		string GetString(string lang, string enumName);
		int GetStringID(string lang, string enumName);
		string GetString(string lang, int stringID);
	}

	public delegate void OnSuccessDelegate();
	public delegate void ActivateApplyDelegate();

	/// <summary>
	/// Receives ProgressBox's workArguments. Its return value goes to ProgressResultDelegate, which
	/// gets null on failure.
	/// </summary>
	public delegate object ProgressWorkerDelegate(params object[] arguments);

	public delegate void ProgressResultDelegate(object result);
}
