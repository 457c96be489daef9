using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="SNMPv3Settings"/> entity.
	/// </summary>
	[Serializable]
	public enum SNMPv3SettingsColumn
	{
		/// <summary>The primaryKey Column.</summary>
		[EnumTextValue(@"primaryKey")]
		[ColumnEnum(@"primaryKey", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PrimaryKey = 1,
		/// <summary>The contextName Column.</summary>
		[EnumTextValue(@"contextName")]
		[ColumnEnum(@"contextName", typeof(System.String), System.Data.DbType.String, false, false, true, 65)]
		ContextName = 2,
		/// <summary>The authenticationValue Column.</summary>
		[EnumTextValue(@"authenticationValue")]
		[ColumnEnum(@"authenticationValue", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		AuthenticationValue = 3,
		/// <summary>The encryptionValue Column.</summary>
		[EnumTextValue(@"encryptionValue")]
		[ColumnEnum(@"encryptionValue", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		EncryptionValue = 4,
		/// <summary>The userName Column.</summary>
		[EnumTextValue(@"userName")]
		[ColumnEnum(@"userName", typeof(System.String), System.Data.DbType.String, false, false, true, 65)]
		UserName = 5,
		/// <summary>The isPasswordBasedAccess Column.</summary>
		[EnumTextValue(@"isPasswordBasedAccess")]
		[ColumnEnum(@"isPasswordBasedAccess", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		IsPasswordBasedAccess = 6,
		/// <summary>The EncryptionProtocol Column.</summary>
		[EnumTextValue(@"EncryptionProtocol")]
		[ColumnEnum(@"EncryptionProtocol", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		EncryptionProtocol = 7,
		/// <summary>The EncryptionPrivacyProtocol Column.</summary>
		[EnumTextValue(@"EncryptionPrivacyProtocol")]
		[ColumnEnum(@"EncryptionPrivacyProtocol", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		EncryptionPrivacyProtocol = 8,
	}
}
