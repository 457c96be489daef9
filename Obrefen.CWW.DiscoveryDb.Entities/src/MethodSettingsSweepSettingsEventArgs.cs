#region Using Directives
using System;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///Provides data for the <see cref="MethodSettingsSweepSettings.ColumnChanging"/> or 
	///<see cref="MethodSettingsSweepSettings.ColumnChanged"/> event.
	///</summary>
	///<remarks>
	///When the value of a property within a type is being changed
	///a Changing/Changed event is fired 
	///passing along information included in the event - sender of the event is going 
	///to be the Entity that requested the change with an instance of MethodSettingsSweepSettingsEventArgs
	///class passed with the event data.
	///</remarks>
	///<seealso cref="MethodSettingsSweepSettings"/>
	public class MethodSettingsSweepSettingsEventArgs : System.EventArgs
	{
		/// <summary>
		/// The same type is used for both the changing and the changed event.
		/// </summary>
		private MethodSettingsSweepSettingsColumn column;
		/// <summary>
		/// Remains null when the one-argument constructor is used, so handlers must allow a null
		/// Value.
		/// </summary>
		private object value;
		
		/// <summary>
		/// Initializes an MethodSettingsSweepSettingsEventArgs instance with the column changed.
		///</summary>
		///<param name="column">A <see cref="MethodSettingsSweepSettingsColumn"/> value.</param>
		public MethodSettingsSweepSettingsEventArgs(MethodSettingsSweepSettingsColumn column)
		{
			this.column = column;
		}

		/// <summary>
		/// Initializes the method settings sweep settings event args.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public MethodSettingsSweepSettingsEventArgs(MethodSettingsSweepSettingsColumn column, object value)
		{
			// The entities pass the old value to ColumnChanging and the new value to
			// ColumnChanged.
			this.column = column;
			this.value = value;
		}


		/// <summary>
		/// the actual column that was changed.
		/// </summary>
		/// <value>The column.</value>
		public MethodSettingsSweepSettingsColumn Column
		{
			get {return column;}
		}

		/// <summary>
		/// new value of the column
		/// </summary>
		/// <value>The value.</value>
		public object Value
		{
			get {return this.value;}
		}
	}
}
