namespace BRITERIO
{
	public class APPCONSTANTS
	{
		/// <summary>
		/// These strings are used as storage names, so changing one makes existing stored licenses
		/// unreadable.
		/// </summary>
		public const string CRMID_FILE	= "21EFE3D1923D41919EE7001161D8F1";
		public const string CRMIDV2_FILE	= "421E6D0077774b20B396BF92688A38";
		public const int BINDER_FILE_DIFF_TIME	=5;
	
		public const string CheckID1	= "62F130A7846845970EA49059C16404";
		public const string CheckID2	= "8111D7475674418F5EDF5FE7E06177";
	
		public const string LOCK			= "DD1E650DF4CF498BD94B98B398082";
		public const string KEY				= "F11AAB1778914B3D2AE22FE9EC2D1";
		public const string USEDLOCKKEY = "ULK543425345344325D94B98B398082";

		/// <summary>
		/// Versions written with new locks and keys; raise them only together with matching
		/// readers.
		/// </summary>
		public const byte LOCK_VERSION  = 5;
		public const byte KEY_VERSION   = 2;
		public const string VERSION_FILE = "102BF4BE6B044EDD9A6A49297C890";
	}
}
