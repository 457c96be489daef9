/*
 * Exposes feature add-on licensing operations by handing each call straight to a database helper
 * built from the settings' DSN and returning its XLMFeatureAddOnResponse unchanged. Only the
 * expiry pass adds behaviour, writing the response's exception message to the error log when one
 * is reported.
 */
using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.XLMFeatureAddOn
{
    public class XLMFeatureAddOnBasedLicensing : Base
    {
        /// <summary>
        /// Created once in the constructor and reused by every method, so all calls go to the same
        /// DSN.
        /// </summary>
        private XLMFeatureAddOnBasedLicensingDB _featureAddOnBasedLicensingDB;

        public XLMFeatureAddOnBasedLicensing(IGlobalSettings GS)
            : base(GS)
        {
            _featureAddOnBasedLicensingDB = new XLMFeatureAddOnBasedLicensingDB(GS.Dsn);
        }

        public XLMFeatureAddOnResponse GetFeatureAddOnDetails()
        {
            return _featureAddOnBasedLicensingDB.GetFeatureAddOns();
        }

        public XLMFeatureAddOnResponse AddFeatureAddOnDetails(List<XLMFeatureAddOnDetails> featureAddOnDetails)
        {
            return _featureAddOnBasedLicensingDB.AddFeatureAddOnDetails(featureAddOnDetails);
        }

        public XLMFeatureAddOnResponse GetActiveFeatureAddOnDetailByXLMAddOnId(int xlmAddOnId)
        {
            return _featureAddOnBasedLicensingDB.GetActiveFeatureAddOnDetailByXLMAddOnId(xlmAddOnId);
        }

        public XLMFeatureAddOnResponse InActiveAddOnByXLMAddOnId(int xlmAddOnId)
        {
            return _featureAddOnBasedLicensingDB.InActiveAddOnByXLMAddOnId(xlmAddOnId);
        }

        public XLMFeatureAddOnResponse InActiveActiveAddOns()
        {
            return _featureAddOnBasedLicensingDB.InActiveActiveAddOns();
        }

        public XLMFeatureAddOnResponse InactivateExpiredXLMFeatureAddons()
        {
            XLMFeatureAddOnResponse response = _featureAddOnBasedLicensingDB.InactivateExpiredXLMFeatureAddons();

            // A null response, or one without an exception, is returned silently; a reported error
            // is logged, not thrown, and the caller still gets the response.
            if (response != null && response.Exception != null)
            {
                ErrorLog.getInstance().logError("Expired license update not successful. " + response.Exception.Message);
            }
            return response;
        }
    }
}
