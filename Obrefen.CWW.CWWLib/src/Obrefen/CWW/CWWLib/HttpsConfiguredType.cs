namespace Obrefen.CWW.CWWLib
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// HttpsConfigeredType.
    /// </summary>
    public enum HttpsConfiguredType
    {
        /// <summary>
        /// The enum carries no zero-free default, so NA is the value an unset field holds.
        /// </summary>
        [CwwEnumField("SDE_NA")]
        NA = 0,

        [CwwEnumField("SDE_YES")]
        Yes = 1,

        [CwwEnumField("SDE_NO")]
        No = 2,
    }
}
