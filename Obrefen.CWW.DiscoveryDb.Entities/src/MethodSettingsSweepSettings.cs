#region Using Directives

using System;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a <see cref="MethodSettingsSweepSettings"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class MethodSettingsSweepSettings : MethodSettingsSweepSettingsBase
	{	
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MethodSettingsSweepSettings"/> class.
		/// </summary>
		public MethodSettingsSweepSettings() : base() {}
		
		#endregion Constructors
	}
}
