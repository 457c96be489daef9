using System;
using System.Collections.Generic;

namespace Obrefen.CWW.CWWLib.Entities
{  
    public class XLMFeatureAddOnDetails
    {
        /// <summary>
        /// The local ID of the add-on, as distinct from XLMAddOnId.
        /// </summary>
        public int FeatureAddOnId { get; set; }
        public int XLMAddOnId { get; set; }
        public string AddOnName { get; set; }        
        /// <summary>
        /// Nullable because an add-on can exist without having been activated.
        /// </summary>
        public DateTime? ActivationDate { get; set; }        
        public DateTime ExpirationDate { get; set; }
        public string ExpirationDateFormatted { get; set; }
        public string LicenseKey { get; set; }
        public bool IsActive { get; set; }
        public string Status { get; set; }

    }


    public class XLMFeatureAddOnResponse
    {
        /// <summary>
        /// Indicates if the operation successfully executed.
        /// </summary>
        public bool IsSuccess { get; set; }
        /// <summary>
        /// Error message
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Specifies if the operation has an exception.
        /// </summary>
        public bool IsException { get; set; }

        /// <summary>
        /// Exception instance
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// List of feature Addon details
        /// </summary>
        public List<XLMFeatureAddOnDetails> FeatureAddOnDetails { get; set; }
    }
}
