#region Auto generated classes for Discovery database

namespace Obrefen.CWW.DiscoveryDb.Entities
{
#region ProtocolSupportedSysObjectIDsEventArgs class
/// <summary>
/// Provides data for the ColumnChanging and ColumnChanged events.
/// </summary>
public class ProtocolSupportedSysObjectIDsEventArgs : System.EventArgs
{
    private ProtocolSupportedSysObjectIDsColumn column;
    /// <summary>
    /// Set only by the two-argument constructor; with the other constructor it stays null.
    /// </summary>
    private object value;	
  
    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="ProtocolSupportedSysObjectIDsEventArgs"/> class.
    /// </summary>
    /// <param name="column">The <see cref="ProtocolSupportedSysObjectIDsColumn"/> enum value to sort on.</param>
    public ProtocolSupportedSysObjectIDsEventArgs(ProtocolSupportedSysObjectIDsColumn column)
    {
        this.column = column;
	}

    /// <summary>
    /// Initializes a new instance of the <see cref="ProtocolSupportedSysObjectIDsEventArgs"/> class.
    /// </summary>
    /// <param name="column">The <see cref="ProtocolSupportedSysObjectIDsColumn"/> enum value to sort on.</param>
	/// <param name="value">The value of the given <see cref="ProtocolSupportedSysObjectIDsColumn"/>.</param>
    public ProtocolSupportedSysObjectIDsEventArgs(ProtocolSupportedSysObjectIDsColumn column, object value)
    {
        this.column = column;
		// The value is stored as given; nothing checks it against the column's type.
		this.value = value;
	}
	#endregion
    
    #region Column property
    /// <summary>
    /// This property is of type <see cref="ProtocolSupportedSysObjectIDsColumn"/> that defines the column that triggered the event.
    /// </summary>
    public ProtocolSupportedSysObjectIDsColumn Column
    {
        get { return column; }
    }
    #endregion

	#region Value property
	
	/// <summary>
	/// The value of the given <see cref="ProtocolSupportedSysObjectIDsColumn"/>.
	/// </summary>
	public object Value
	{
		get
		{
			return this.value;
		}
	}
	#endregion
}
#endregion
}

#endregion
