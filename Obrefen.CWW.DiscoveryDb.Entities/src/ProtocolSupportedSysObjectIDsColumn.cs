using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="ProtocolSupportedSysObjectIDs"/> entity.
	/// </summary>
	[Serializable]
	public enum ProtocolSupportedSysObjectIDsColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The SysObjectID Column.</summary>
		[EnumTextValue(@"SysObjectID")]
		[ColumnEnum(@"SysObjectID", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		SysObjectID = 2,
		/// <summary>The ImplementationType Column.</summary>
		[EnumTextValue(@"ImplementationType")]
		[ColumnEnum(@"ImplementationType", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		ImplementationType = 3,
		/// <summary>The Supported Column.</summary>
		[EnumTextValue(@"Supported")]
		[ColumnEnum(@"Supported", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Supported = 4,
		/// <summary>The Description Column.</summary>
		[EnumTextValue(@"Description")]
		[ColumnEnum(@"Description", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		Description = 5,
		/// <summary>The SWVersion Column.</summary>
		[EnumTextValue(@"SWVersion")]
		[ColumnEnum(@"SWVersion", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		SWVersion = 6,
		/// <summary>The DevAdminSupported Column.</summary>
		[EnumTextValue(@"DevAdminSupported")]
		[ColumnEnum(@"DevAdminSupported", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		DevAdminSupported = 7,
		/// <summary>The JBASupported Column.</summary>
		[EnumTextValue(@"JBASupported")]
		[ColumnEnum(@"JBASupported", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		JBASupported = 8,
		/// <summary>The JBAValidationServerAttributeSyntax Column.</summary>
		[EnumTextValue(@"JBAValidationServerAttributeSyntax")]
		[ColumnEnum(@"JBAValidationServerAttributeSyntax", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		JBAValidationServerAttributeSyntax = 9,
		/// <summary>The ImageFileURL Column.</summary>
		[EnumTextValue(@"ImageFileURL")]
		[ColumnEnum(@"ImageFileURL", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		ImageFileURL = 10,
		/// <summary>The PhaserAccountingDataRetrieveMode Column.</summary>
		[EnumTextValue(@"PhaserAccountingDataRetrieveMode")]
		[ColumnEnum(@"PhaserAccountingDataRetrieveMode", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		PhaserAccountingDataRetrieveMode = 11,
		/// <summary>The JBAOnBoxSupported Column.</summary>
		[EnumTextValue(@"JBAOnBoxSupported")]
		[ColumnEnum(@"JBAOnBoxSupported", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		JBAOnBoxSupported = 12,
		/// <summary>The JBAOffBoxSupported Column.</summary>
		[EnumTextValue(@"JBAOffBoxSupported")]
		[ColumnEnum(@"JBAOffBoxSupported", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		JBAOffBoxSupported = 13,
		/// <summary>The IsEFIDevice Column.</summary>
		[EnumTextValue(@"IsEFIDevice")]
		[ColumnEnum(@"IsEFIDevice", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsEFIDevice = 14,
		/// <summary>The IsDocuSPDevice Column.</summary>
		[EnumTextValue(@"IsDocuSPDevice")]
		[ColumnEnum(@"IsDocuSPDevice", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsDocuSPDevice = 15,
		/// <summary>The PCLCommand Column.</summary>
		[EnumTextValue(@"PCLCommand")]
		[ColumnEnum(@"PCLCommand", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		PCLCommand = 16,
		/// <summary>The PostScriptCommand Column.</summary>
		[EnumTextValue(@"PostScriptCommand")]
		[ColumnEnum(@"PostScriptCommand", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		PostScriptCommand = 17,
	}
}
