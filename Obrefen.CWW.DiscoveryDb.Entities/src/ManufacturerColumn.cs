using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="Manufacturer"/> entity.
	/// </summary>
	[Serializable]
	public enum ManufacturerColumn
	{
		/// <summary>The m_manufacturerID Column.</summary>
		[EnumTextValue(@"m_manufacturerID")]
		[ColumnEnum(@"m_manufacturerID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		M_manufacturerID = 1,
		/// <summary>The m_manufacturerName Column.</summary>
		[EnumTextValue(@"m_manufacturerName")]
		[ColumnEnum(@"m_manufacturerName", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		M_manufacturerName = 2,
		/// <summary>The m_ref1Name Column.</summary>
		[EnumTextValue(@"m_ref1Name")]
		[ColumnEnum(@"m_ref1Name", typeof(System.String), System.Data.DbType.String, false, false, true, 32)]
		M_ref1Name = 3,
		/// <summary>The m_ref1URL Column.</summary>
		[EnumTextValue(@"m_ref1URL")]
		[ColumnEnum(@"m_ref1URL", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		M_ref1URL = 4,
		/// <summary>The m_ref1Desc Column.</summary>
		[EnumTextValue(@"m_ref1Desc")]
		[ColumnEnum(@"m_ref1Desc", typeof(System.String), System.Data.DbType.String, false, false, true, 256)]
		M_ref1Desc = 5,
		/// <summary>The m_ref2Name Column.</summary>
		[EnumTextValue(@"m_ref2Name")]
		[ColumnEnum(@"m_ref2Name", typeof(System.String), System.Data.DbType.String, false, false, true, 32)]
		M_ref2Name = 6,
		/// <summary>The m_ref2URL Column.</summary>
		[EnumTextValue(@"m_ref2URL")]
		[ColumnEnum(@"m_ref2URL", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		M_ref2URL = 7,
		/// <summary>The m_ref2Desc Column.</summary>
		[EnumTextValue(@"m_ref2Desc")]
		[ColumnEnum(@"m_ref2Desc", typeof(System.String), System.Data.DbType.String, false, false, true, 256)]
		M_ref2Desc = 8,
		/// <summary>The m_ref3Name Column.</summary>
		[EnumTextValue(@"m_ref3Name")]
		[ColumnEnum(@"m_ref3Name", typeof(System.String), System.Data.DbType.String, false, false, true, 32)]
		M_ref3Name = 9,
		/// <summary>The m_ref3URL Column.</summary>
		[EnumTextValue(@"m_ref3URL")]
		[ColumnEnum(@"m_ref3URL", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		M_ref3URL = 10,
		/// <summary>The m_ref3Desc Column.</summary>
		[EnumTextValue(@"m_ref3Desc")]
		[ColumnEnum(@"m_ref3Desc", typeof(System.String), System.Data.DbType.String, false, false, true, 256)]
		M_ref3Desc = 11,
		/// <summary>The m_ref4Name Column.</summary>
		[EnumTextValue(@"m_ref4Name")]
		[ColumnEnum(@"m_ref4Name", typeof(System.String), System.Data.DbType.String, false, false, true, 32)]
		M_ref4Name = 12,
		/// <summary>The m_ref4URL Column.</summary>
		[EnumTextValue(@"m_ref4URL")]
		[ColumnEnum(@"m_ref4URL", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		M_ref4URL = 13,
		/// <summary>The m_ref4Desc Column.</summary>
		[EnumTextValue(@"m_ref4Desc")]
		[ColumnEnum(@"m_ref4Desc", typeof(System.String), System.Data.DbType.String, false, false, true, 256)]
		M_ref4Desc = 14,
		/// <summary>The m_ref5Name Column.</summary>
		[EnumTextValue(@"m_ref5Name")]
		[ColumnEnum(@"m_ref5Name", typeof(System.String), System.Data.DbType.String, false, false, true, 32)]
		M_ref5Name = 15,
		/// <summary>The m_ref5URL Column.</summary>
		[EnumTextValue(@"m_ref5URL")]
		[ColumnEnum(@"m_ref5URL", typeof(System.String), System.Data.DbType.String, false, false, true, 128)]
		M_ref5URL = 16,
		/// <summary>The m_ref5Desc Column.</summary>
		[EnumTextValue(@"m_ref5Desc")]
		[ColumnEnum(@"m_ref5Desc", typeof(System.String), System.Data.DbType.String, false, false, true, 256)]
		M_ref5Desc = 17,
		/// <summary>The m_siteURL Column.</summary>
		[EnumTextValue(@"m_siteURL")]
		[ColumnEnum(@"m_siteURL", typeof(System.String), System.Data.DbType.String, false, false, true, 256)]
		M_siteURL = 18,
	}
}
