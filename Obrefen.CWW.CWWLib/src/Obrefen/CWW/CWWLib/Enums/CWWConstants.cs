namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Registry locations CWWLib reads its settings from (HKLM), and the automatic-metering mode
	/// the pages compare GlobalSettings.gs_automaticMeteringMode with. A *_REGKEY is a key path
	/// ending in the value name, as Common.GetStringValueFromRegistry splits it.
	/// </summary>
	public class CWWConstants
	{
		public const string REGKEY_BASE = @"Software\Obrefen\CentreWare Web";
		public const string INSTALLDIR_REGKEY = REGKEY_BASE + @"\InstallDir";
		public const string INSTALLTYPE_REGKEY = REGKEY_BASE + @"\InstallType";
		public const string XAM_WEBSERVICE_BLOCKSIZE_REGKEY = REGKEY_BASE + @"\XAMWebServiceBlockSize";
		public const string XAM_WEBSERVICE_BLOCKSIZE_PMH_REGKEY = REGKEY_BASE + @"\XAMWebServiceBlockSizePMH";
		public const string XAM_EMAIL_BLOCKSIZE_REGKEY = REGKEY_BASE + @"\XAMEmailBlockSize";

		/// <summary>
		/// gs_automaticMeteringMode values (enumAMRMode numbers); in asset mode (3, automatic
		/// metering off) no meter read is offered.
		/// </summary>
		public enum AMR_DeviceAutomaticMeteringModes
		{
			AssetModeOn = 3
		}
	}
}
