using System;
using System.Collections.Generic;
using Obrefen.Net.Mdt.MdtClientInterfaces;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// Implementation of the IMdtResponse interface that is encapsulated in IMdtRequestManager class.
    /// Defines methods and properties that allow a client applications to
    /// manage and track service response to client requests for content exchange.
    /// </summary>
    public class MdtResponse : IMdtResponse
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the error code. See interface implementation for details.
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the detail associated with ErrorCode. See interface implementation for details.
        /// </summary>
        public string ErrorDetail { get; set; }

        /// <summary>
        /// Gets or sets the reason associated with ErrorCode. See interface implementation for details.
        /// </summary>
        public string ErrorReason { get; set; }

        /// <summary>
        /// Gets or sets the exception. See interface implementation for details.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Gets the log. See interface implementation for details.
        /// </summary>
        public IList<IMdtLogEntry> Log { get; private set; }
    
        /// <summary>
        /// Gets or sets the session id. See interface implementation for details.
        /// </summary>
        public string SessionId { get; set; }
        
        /// <summary>
        /// Gets or sets the start date UTC. See interface implementation for details.
        /// </summary>
        public DateTime StartDateUtc { get; set; }
        
        /// <summary>
        /// Gets or sets the status. See interface implementation for details.
        /// </summary>
        public MdtClientStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the stop date UTC. See interface implementation for details.
        /// </summary>
        public DateTime StopDateUtc { get; set; }
    
        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // The error code starts at 100, not zero, and the start and stop times are both set to
            // now, so elapsed time reads as zero until the stop time is updated.
            ErrorCode = 100;
            ErrorDetail = string.Empty;
            ErrorReason = string.Empty;
            // Log is replaced with an empty list here, so entries added before Initialize are
            // dropped, and Log stays null until it is called; the response logger adds to this
            // list and fails on null.
            Log = new List<IMdtLogEntry>();
            SessionId = string.Empty;
            StartDateUtc = DateTime.UtcNow;
            Status = MdtClientStatus.None;
            StopDateUtc = DateTime.UtcNow;
        }

        #endregion Public methods
    }
}
