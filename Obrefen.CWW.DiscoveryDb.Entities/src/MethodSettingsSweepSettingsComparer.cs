#region Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The <see cref="MethodSettingsSweepSettingsComparer.Compare(MethodSettingsSweepSettings, MethodSettingsSweepSettings)" /> method performs a comparison on two objects.
	/// </summary>
	
	public class MethodSettingsSweepSettingsComparer : IComparer<MethodSettingsSweepSettings>
	{
		/// <summary>
		/// Defaults to the enum's first value when the parameterless constructor is used.
		/// </summary>
		private MethodSettingsSweepSettingsColumn whichComparison;
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsComparer class.
		/// </summary>
		public MethodSettingsSweepSettingsComparer()
		{
			this.whichComparison = (MethodSettingsSweepSettingsColumn)System.Enum.GetValues(typeof(MethodSettingsSweepSettingsColumn)).GetValue(0);
			}
		/// <summary>
		/// Initializes a new instance of the MethodSettingsSweepSettingsComparer class.
		/// </summary>
		/// <param name="column">A <see cref="MethodSettingsSweepSettingsColumn"/> that will be used for the object comparison.</param>
		public MethodSettingsSweepSettingsComparer(MethodSettingsSweepSettingsColumn column)
		{
			this.whichComparison = column;
		}
		
		/// <summary>
		/// Determines whether two <see cref="MethodSettingsSweepSettings"/> objects are equivalent.
		/// </summary>
		/// <param name="a">The first <see cref="MethodSettingsSweepSettings"/> to check.</param>
		/// <param name="b">The second <see cref="MethodSettingsSweepSettings"/> to check.</param>
		/// <returns>true if they are equivalent; false otherwise.</returns>
		public bool CompareSettings(MethodSettingsSweepSettings a, MethodSettingsSweepSettings b)
		{
			// Equality means only that the chosen column compares as zero, not that all columns
			// match.
			return Compare(a, b) == 0;
		}
		
		/// <summary>
		/// Provides a simple way of getting a hash code for a <see cref="MethodSettingsSweepSettings"/>.
		/// Implemented by calling <see cref="EntityBase.GetHashCode"/>
		/// </summary>
		/// <param name="entity">The <see cref="IEntity"/> to check.</param>
		/// <returns>A integer that represents the entity's hashcode.</returns>
		public int CompareSettings(MethodSettingsSweepSettings entity)
		{
			// Throws on a null entity.
			return entity.GetHashCode();
		}

		
	
		
		/// <summary>
		/// Determines whether one Entity instance is less than, equal, 
		/// or greater than another by comparing to the specified <see cref="WhichComparison" /> property
		/// </summary>
		/// <param name="a">An IEntity to compare</param>
		/// <param name="b">An IEntity to compare a against</param>
		/// <returns>A signed number indicating the relative value of this instance and Value</returns>
		public int Compare(MethodSettingsSweepSettings a, MethodSettingsSweepSettings b)
		{
		  // Matches on the property whose name equals the enum member name, so enum names must
		  // match the entity property names.
		  EntityPropertyComparer myComparer = new EntityPropertyComparer(this.whichComparison.ToString());
		  return myComparer.Compare(a,b);
		} 
	
		public MethodSettingsSweepSettingsColumn WhichComparison
		{
			get
			{
				return this.whichComparison;
			}
			set 
			{
				this.whichComparison = value;
			}
		}
	}
}
