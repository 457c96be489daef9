namespace Obrefen.Gardetra.WidgetsServerControls
{
    /// <summary>
    /// Obrefen Logo Attribution type
    /// </summary>
    /// <remarks>
    /// If a Obrefen Product Name is associted with a product icon, attribution should be None.
    /// All other usages:
    ///     If the chosen Product Name is trademarked, or is a service mark,
    ///     Trademark attribution should be used.
    /// </remarks>
    public enum ObrefenLogoAttributionType
    {
        /// <summary>
        /// No attribution needed. Or no attribution desired in the context of application.
        /// </summary>
        None,

        /// <summary>
        /// Use TradeMark attribution.
        /// </summary>
        Trademark,

        /// <summary>
        /// Use Registered attribution.
        /// Registered registration should match registered name associated with the Product Icon.
        /// If Product Icon is Trademarked, this attribution should not be empolyed in the context of a product icon.
        /// </summary>
        Registered 
    }
}
