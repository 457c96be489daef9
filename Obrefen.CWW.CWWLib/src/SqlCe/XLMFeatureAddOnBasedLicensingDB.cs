using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Each add-on licensing call throws a general Exception on this edition.
    /// </summary>
    class XLMFeatureAddOnBasedLicensingDB : BaseDB, IXLMFeatureAddOnBasedLicensingDB
    {
        public XLMFeatureAddOnBasedLicensingDB(string dsn)
            : base(dsn)
        { 

        }

        #region IXLMFeatureAddOnBasedLicensingDB Members

        /// <summary>
        /// Callers catching NotImplementedException will not catch this, because it throws a plain
        /// Exception.
        /// </summary>
        public XLMFeatureAddOnResponse AddFeatureAddOnDetails(List<XLMFeatureAddOnDetails> featureAddOnDetails)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public XLMFeatureAddOnResponse GetActiveFeatureAddOnDetailByXLMAddOnId(int xlmAddOnId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public XLMFeatureAddOnResponse GetFeatureAddOns()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public XLMFeatureAddOnResponse InActiveAddOnByXLMAddOnId(int xlmAddOnId)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public XLMFeatureAddOnResponse InactivateExpiredXLMFeatureAddons()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public XLMFeatureAddOnResponse InActiveActiveAddOns()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion



       
    }

    /// <summary>
    /// Has no connection string constructor. The Dsn is passed to the method instead, which always
    /// throws.
    /// </summary>
    public class XPSAStrackingDB : Obrefen.CWW.CWWLib.interfaces.IXPSAStracking
    {

        #region IXPSAStracking Members

        string Obrefen.CWW.CWWLib.interfaces.IXPSAStracking.GetXPSASDATA(string Dsn)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
