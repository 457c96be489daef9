using System;

using Obrefen.Infra;
using Obrefen.Infra.Snmp;

namespace Obrefen.CWW.Discovery
{
	//definitions
	#region PrinterCurrentLocalization helperstructure
	public class PrinterCurrentLocalization
	{
		/// <summary>
		/// Holds the printer's current localization values read over SNMP. Fields the reply lacked
		/// or typed wrongly stay null or zero, because every assignment is guarded.
		/// </summary>
		public string prtCurrLocalizationLanguage;
		public string prtCurrLocalizationCountry;

        public override string ToString()
        {
            return String.Format("Language:{0},Country:{1},Index:{2},CharacterSet:{3}",prtCurrLocalizationLanguage,prtCurrLocalizationCountry,prtCurrLocalizationIndex,prtCurrLocalizationCharacterSet);
        }
        public int prtCurrLocalizationIndex;
		public int prtCurrLocalizationCharacterSet;
	};
	#endregion

	#region PrinterCurrentLocalization:PrinterConsoleLocalization helperstructure
	/// <summary>
	/// Added to a device's result list only when the console index differs from the current one.
	/// Otherwise consumers fall back to the current localization.
	/// </summary>
	public class PrinterConsoleLocalization
	{
		public string prtConsoleLocalizationLanguage;
		public string prtConsoleLocalizationCountry;

        public override string ToString()
        {
            return String.Format("Language:{0},Country:{1},Index:{2},CharacterSet:{3}", prtConsoleLocalizationLanguage, prtConsoleLocalizationCountry, prtConsoleLocalizationIndex, prtConsoleLocalizationCharacterSet);
        }

        public int prtConsoleLocalizationIndex;
		public int prtConsoleLocalizationCharacterSet;
		
	};
	#endregion
}
