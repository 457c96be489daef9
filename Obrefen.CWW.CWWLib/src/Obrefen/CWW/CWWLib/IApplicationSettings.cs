namespace Obrefen.CWW.CWWLib
{
    using System.ServiceModel;

    /// <summary>
    /// Service contract for the ApplicationSettings service.
    /// </summary>
    [ServiceContract(Namespace = "http://www.obrefen.com", Name = "ApplicationSettings")]
    public interface IApplicationSettings
    {
        /// <summary>
        /// Gets or Sets the language selected by the user.
        /// </summary>
        string as_SelectedLanguage
        {
            // Each accessor is marked as its own operation, so WCF exposes the getter and setter
            // as separate service calls.
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// Gets or Sets the type of update (check-box) selected.
        /// </summary>
        string as_UpdatePreference
        {
            // Both accessors need the attribute, because an unmarked accessor is left out of the
            // service contract.
            [OperationContract]
            get;
            [OperationContract]
            set;
        }

        /// <summary>
        /// Throws NullReferenceException if only ApplicationSettings Service is running.
        /// </summary>
        [OperationContract]
        void Ping();
    }
}
