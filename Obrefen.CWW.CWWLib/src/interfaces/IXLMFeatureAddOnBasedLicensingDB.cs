using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.interfaces
{
    /// <summary>
    /// Data access for licensed feature add-ons; every call returns a response object.
    /// </summary>
    public interface IXLMFeatureAddOnBasedLicensingDB
    {
        XLMFeatureAddOnResponse GetFeatureAddOns();
        XLMFeatureAddOnResponse GetActiveFeatureAddOnDetailByXLMAddOnId(int xlmAddOnId);
        XLMFeatureAddOnResponse AddFeatureAddOnDetails(List<XLMFeatureAddOnDetails> featureAddOnDetails);
        XLMFeatureAddOnResponse InActiveAddOnByXLMAddOnId(int xlmAddOnId);
        /// <summary>
        /// Deactivates the add-ons that are active, not one chosen by ID.
        /// </summary>
        XLMFeatureAddOnResponse InActiveActiveAddOns();
        XLMFeatureAddOnResponse InactivateExpiredXLMFeatureAddons();
    }
}
