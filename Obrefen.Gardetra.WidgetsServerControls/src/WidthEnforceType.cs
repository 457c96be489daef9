namespace Obrefen.Gardetra.WidgetsServerControls
{
	/// <summary>
    /// WidthEnforceType
    /// </summary>
    /// <remarks>
    /// Table.EnforceWidth defines where and what width should be enforced
    ///      Off - Use width of the contents.  Does not include the width set on the control/table.
    ///      On - Use the MaxWidth property.
    ///      MaxOnly - Use the width of the contents but not larger than MaxWidth.
    /// Default = Off.
    /// </remarks>
    public enum WidthEnforceType
    {
        /// <summary>
        /// Use width of the contents. Does not include the width set on the control/table.
        /// </summary>
		Off,
		/// <summary>
		/// Use the MaxWidth property.
		/// </summary>
		On,
		/// <summary>
		/// Use the width of the contents but not larger than MaxWidth.
		/// </summary>
		MaxOnly
	}
}
