namespace Obrefen.CWW
{
	/// <summary>
	/// Translates a string key (SDE_...) held in a control's text into the user's language, as
	/// JobValidationOptsCtrl does for the summary lines of the chosen validation options
	/// (_LblOffBoxWhenSupported.Text.GetString()).
	/// </summary>
	public static class StringTranslation
	{
		public static string GetString(this string sdeEnum)
		{
			return Obrefen.CWW.CWWLib.Common.GetString(sdeEnum);
		}
	}
}
