using Newtonsoft.Json;
using System;
using Obrefen.Cloud.CommonVPClient.Capi;

namespace Obrefen.Cloud.CommonVPClient.PrintControl
{
    /// <summary>
    /// Fields missing from the JSON keep these defaults, so a payload that omits a restriction flag
    /// reads as restricted.
    /// </summary>
    public class PrintRestriction
    {
        public bool QuotaExceeded = false;
        public bool RestrictPrinting = true;
        public bool RestrictColor = true;
        public bool RestrictSingleSided = true;
    }

    public class RuleEngine
    {
        public static AppliedRestrictions GetAppliedRestrictions(string printRestrictions)
        {
            AppliedRestrictions appliedRestrictions = new AppliedRestrictions();

            // Null or empty input gives default restrictions without parsing.
            if (string.IsNullOrEmpty(printRestrictions))
            {
                return appliedRestrictions;
            }

            try
            {
                var deserialized = JsonConvert.DeserializeObject<PrintRestriction>(printRestrictions);
                if (deserialized != null && deserialized.RestrictColor || deserialized.RestrictPrinting || deserialized.RestrictSingleSided || deserialized.QuotaExceeded)
                {
                    appliedRestrictions.ColorRestricted = deserialized.RestrictColor;
                    appliedRestrictions.PrintingRestricted = deserialized.RestrictPrinting;
                    appliedRestrictions.QuotaExceeded = deserialized.QuotaExceeded;
                    appliedRestrictions.SingleSidedRestricted = deserialized.RestrictSingleSided;                    
                }
                else
                {
                    // When all four flags read false, the same text is parsed again as
                    // AppliedRestrictions under that type's own field names.
                    appliedRestrictions = JsonConvert.DeserializeObject<AppliedRestrictions>(printRestrictions);
                }
            }
            catch(Exception ex)
            {
                ClientLogger.Log("GetAppliedRestrictions:{0}", ex.ToString(), ClientLogLevel.Information);
                // Any parse failure falls back to default restrictions.
                appliedRestrictions = new AppliedRestrictions();
            }
            return appliedRestrictions;
        }
    }
}
