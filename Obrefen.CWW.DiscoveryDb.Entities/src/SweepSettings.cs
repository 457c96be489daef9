using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Customized SweepSettings class
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class SweepSettings : SweepSettingsBase
	{
		/// <summary>
		/// Customized comment property
		/// </summary>
		public override string SwpComment
		{
			get { return base.SwpComment; }
			set
			{
				// Null is stored as an empty string, so reading the comment never returns null.
				base.SwpComment = value == null ? String.Empty : value;
			}
		}
	}
}
