using System;
using System.Collections.Generic;
using System.Collections;

using Obrefen.DotNetLib.Print;


namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// One bucket groups the Windows platforms that share a driver upload folder and driver
	/// choices, plus the manufacturer and driver the user picked for them.
	/// </summary>
	[Serializable]
	public class DriverBucket
	{
		/// <summary>
		/// Replaced by the constructor's params array, so with no OS types given it is empty and
		/// FirstOSType throws.
		/// </summary>
		private Obrefen.DotNetLib.Print.OSType[] m_osTypes = new Obrefen.DotNetLib.Print.OSType[0];

		private string m_name = "";
		private string m_driverName = "";
		private string m_folderName = "";
		/// <summary>
		/// Starts on the "pixel_t" image with empty text until a warning is set.
		/// </summary>
		private string m_warningImage = "pixel_t";
		private string m_warningText = "";
		/// <summary>
		/// Starts true, so a bucket counts as missing its driver until a caller clears it.
		/// </summary>
		private bool m_driverMissing = true;
		private Dictionary<string, string> m_manufacturers = new Dictionary<string, string>();
		private Dictionary<string, string> m_drivers = new Dictionary<string, string>();


		private string m_selectedManufValue = "";
		private string m_selectedDriverValue = "";
		private string m_manufacturer = "";
		private string m_installType = "";
		private int m_driverUploadPlatform = 1;
		/// <summary>
		/// -1 means no position has been assigned.
		/// </summary>
		private int m_index = -1;
		private string m_infFileName = "";
		private bool m_driverCopied = false;
		private bool m_newInfFile = false;
		private bool m_visible = true;
		private Obrefen.DotNetLib.Print.DriverOSType m_driverOSType = Obrefen.DotNetLib.Print.DriverOSType.pdatUNSPECIFIED;
		private bool m_installDriver = false;

		public DriverBucket( string name, int driverUploadPlatform, int index, string folderName, DriverOSType driverOSType, params Obrefen.DotNetLib.Print.OSType[] supportOSTypes )
		{
			this.m_osTypes = supportOSTypes;
			this.m_name = name;
			this.m_driverUploadPlatform = driverUploadPlatform;
			this.m_index = index;
			this.m_folderName = folderName;
			this.m_driverOSType = driverOSType;

			// Seeds an empty key and value so the manufacturer choices start with a blank entry;
			// adding another "" key later throws.
			this.m_manufacturers.Add( "", "" );
		}

		/// <summary>
		/// Exact match against the platforms given at construction; false when there are none.
		/// </summary>
		public bool supportsOS( OSType osType )
		{
			bool osTypeSupported = false;
			foreach( OSType ostype in this.m_osTypes )
				if( ostype == osType )
				{
					osTypeSupported = true;
					break;
				}
			return osTypeSupported;
		}

		public Obrefen.DotNetLib.Print.OSType[] OSTypes
		{
			get
			{
				return this.m_osTypes;
			}
		}

		/// <summary>
		/// Throws IndexOutOfRangeException when the bucket was built with no OS types.
		/// </summary>
		public Obrefen.DotNetLib.Print.OSType FirstOSType
		{
			get
			{
				return this.m_osTypes[0];
			}
		}

		public string Name
		{
			get
			{
				return this.m_name;
			}
		}

		public string DriverName
		{
			get
			{
				return this.m_driverName;
			}
			set
			{
				this.m_driverName = value;
			}
		}

		public string WarningText
		{
			get
			{
				return this.m_warningText;
			}
			set
			{
				this.m_warningText = value;
			}
		}

		public string WarningImage
		{
			get
			{
				return this.m_warningImage;
			}
			set
			{
				this.m_warningImage = value;
			}
		}

		/// <summary>
		/// set to indicate is driver is forced download by program
		/// </summary>
		public bool DriverMissing
		{
			get
			{
				return this.m_driverMissing;
			}
			set
			{
				this.m_driverMissing = value;
			}
		}

		public Dictionary<string, string> Manufacturers
		{
			get
			{
				return this.m_manufacturers;
			}
			set
			{
				this.m_manufacturers = value;
			}
		}

		public string SelectedManufacturerValue
		{
			get
			{
				return this.m_selectedManufValue;
			}
			set
			{
				this.m_selectedManufValue = value;
			}
		}

		public Dictionary<string, string> Drivers
		{
			get
			{
				return this.m_drivers;
			}
			set
			{
				this.m_drivers = value;
			}
		}

		public string SelectedDriverValue
		{
			get
			{
				return this.m_selectedDriverValue;
			}
			set
			{
				this.m_selectedDriverValue = value;
			}
		}

		public string Manufacturer
		{
			get
			{
				return this.m_manufacturer;
			}
			set
			{
				this.m_manufacturer = value;
			}
		}

		/// <summary>
		/// know the driver install type
		/// </summary>
		public string InstallType
		{
			get
			{
				return this.m_installType;
			}
			set
			{
				this.m_installType = value;
			}
		}

		/// <summary>
		/// driver upload platform, XrxTypeDefLib's PlatformEnum value
		/// </summary>
		public int DriverUploadPlatform
		{
			get
			{
				return this.m_driverUploadPlatform;
			}
			set
			{
				this.m_driverUploadPlatform = value;
			}
		}

		public int Index
		{
			get
			{
				return this.m_index;
			}
			set
			{
				this.m_index = value;
			}
		}

		public string InfFileName
		{
			get
			{
				return this.m_infFileName;
			}
			set
			{
				this.m_infFileName = value;
			}
		}

		public bool DriverCopied
		{
			get
			{
				return this.m_driverCopied;
			}
			set
			{
				this.m_driverCopied = value;
			}
		}

		public string FolderName
		{
			get
			{
				return this.m_folderName;
			}
			set
			{
				this.m_folderName = value;
			}
		}

		public bool NewInfFile
		{
			get
			{
				return this.m_newInfFile;
			}
			set
			{
				this.m_newInfFile = value;
			}
		}

		public bool Visible
		{
			get
			{
				return this.m_visible;
			}
			set
			{
				this.m_visible = value;
			}
		}

		public Obrefen.DotNetLib.Print.DriverOSType DriverOSType
		{
			get
			{
				return this.m_driverOSType;
			}
			set
			{
				this.m_driverOSType = value;
			}
		}

		public bool InstallDriver
		{
			get
			{
				return this.m_installDriver;
			}
			set
			{
				this.m_installDriver = value;
			}
		}
	}

	/// <summary>
	/// This is a driver bucket object used to handle print driver options
	/// </summary>
	[Serializable]
	public class DriverBuckets : CollectionBase
	{
		private string LangID; //  language identifier

		/// <summary>
		/// Leaves LangID null and the collection empty.
		/// </summary>
		[Obsolete( "Don't use DriverBuckets(); use DriverBuckets( GlobalSettings GS, string LangID ) instead" )]
		public DriverBuckets()
		{
		}

		/// <summary>
		/// Fills the collection straight away, so GS.LangObject must be usable here.
		/// </summary>
		public DriverBuckets( IGlobalSettings GS, string langID )
		{
			LangID = langID;
			CreateDriverBuckets( GS );
		}

		/// <summary>
		/// Create driver driver buckets
		/// </summary>
		private void CreateDriverBuckets( IGlobalSettings GS )
		{
			LanguageDictionary LangObject = GS.LangObject;

			DriverBucket driverBucket;
			// Order sets each bucket's Index (0 to 3) and decides which bucket the OSType indexer
			// returns first. The 2000 bucket shares the XP upload platform 4 and pdatXP but keeps
			// its own "w2000" folder.
			driverBucket = new DriverBucket( LangObject.getString( LangID, "SDE_WINDOWS_XP2003" ), 4, 0, "wxp", DriverOSType.pdatXP, OSType.ostWINXP_I386, OSType.ostWINXP_AMD64, OSType.ostWINXP_IA64, OSType.ostWINSVR2003_X86, OSType.ostWINSVR2003_AMD64, OSType.ostWINSVR2003_IA64 );
			InnerList.Add( driverBucket );
			driverBucket = new DriverBucket( LangObject.getString( LangID, "SDE_WINDOWS_2000" ), 4, 1, "w2000", DriverOSType.pdatXP, OSType.ostWIN2K );
			InnerList.Add( driverBucket );
			// NT uses upload platform 3 with pdatAlpha, and 9x uses 2 with pdat95; these pairs
			// must stay matched to what the installer expects.
			driverBucket = new DriverBucket( LangObject.getString( LangID, "SDE_WINDOWS_NT" ), 3, 2, "wnt", DriverOSType.pdatAlpha, OSType.ostWINNT );
			InnerList.Add( driverBucket );
			driverBucket = new DriverBucket( LangObject.getString( LangID, "SDE_WINDOWS_9598ME" ), 2, 3, "w98", DriverOSType.pdat95, OSType.ostWIN9x );
			InnerList.Add( driverBucket );
		}

		/// <summary>
		/// fetch object from the collection
		/// </summary>
		public DriverBucket this[ int index ]  
		{
			get
			{
				return( (DriverBucket)List[ index ] );
			}
		}

		/// <summary>
		/// fetch object from the collection
		/// </summary>
		public DriverBucket this[ OSType osType ]
		{
			get
			{
				// Returns the first bucket in list order that supports the OS, or null when none
				// does; callers must check for null.
				for( int i = 0; i < this.List.Count; i++ )
				{
					if( ((DriverBucket)List[ i ]).supportsOS( osType ) )
						return (DriverBucket)List[ i ];
				}
				return null;
			}
		}
	}
}
