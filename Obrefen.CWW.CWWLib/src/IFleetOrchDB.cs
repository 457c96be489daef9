namespace Obrefen.CWW.CWWLib
{
    using System.Data;

    /// <summary>
    /// Interface for configuring FleetOrchestrator environment.
    /// </summary>
    internal interface IFleetOrchDB
    {
        /// <summary>
        /// Returns an int rather than a bool, so callers should test the number and not treat it as
        /// true or false.
        /// </summary>
        int ExistsCertificates();
        /// <summary>
        /// The caller owns and must dispose of the reader.
        /// </summary>
        IDataReader GetSSLCertificates();
        /// <summary>
        /// The caller owns and must dispose of the reader.
        /// </summary>
        IDataReader GetRootCertificate();
    }
}
