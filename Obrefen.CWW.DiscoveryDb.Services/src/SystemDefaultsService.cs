namespace Obrefen.CWW.DiscoveryDb.Services
{
    using System;
    using Obrefen.CWW.DiscoveryDb.Entities;

    /// <summary>
    /// Represents the Business Data Access Logic Component for the SystemDefaults business entity.
    /// </summary>
    [CLSCompliant(true)]
    public class SystemDefaultsService : SystemDefaultsServiceBase
    {
        /// <summary>
        /// Creates a new instance of the <see cref="SystemDefaultsService"/> class.
        /// </summary>
        public SystemDefaultsService()
        {
        }

        public SystemDefaults Find(string sd_name)
        {
            DiscoveryDb.Data.Bases.SystemDefaultsParameterBuilder sb1 = new DiscoveryDb.Data.Bases.SystemDefaultsParameterBuilder();
            sb1.AppendEquals(SystemDefaultsColumn.Sd_name, sd_name);
            var parms = sb1.GetParameters();
            var defaults = Find(parms);
            // When several rows share the name, only the first one the query returns is used; no
            // match gives null.
            if (defaults != null && defaults.Count > 0)
            {
                return defaults[0];
            }
            return null;
        }

        public void GetDefaultTimeoutRetry(out int timeout, out int retry)
        {
            timeout = 5;
            retry = 1;
            var sd = Find("TimeOut");
            if (sd != null)
            {
                // A setting that parses, even to zero or a negative number, is returned as stored
                // with no range check.
                if (!int.TryParse(sd.Sd_value, out timeout))
                {
                    // TryParse sets timeout to 0 when it fails, so the default of 5 must be
                    // restored here; a value like "abc" would otherwise give a zero timeout.
                    timeout = 5;
                }
            }
            sd = Find("Retry");
            if (sd != null)
            {
                if (!int.TryParse(sd.Sd_value, out retry))
                {
                    retry = 1;
                }
            }
        }

        public bool GetSystemDefaultMidDiscDataRetrieve(bool defaultValue)
        {
            var sd = Find("MidDiscDataRetrieve");
            if (sd != null)
            {
                bool mdd = defaultValue;
                // Accepts only "True" or "False", in any case; anything else falls back to
                // defaultValue.
                if (bool.TryParse(sd.Sd_value, out mdd))
                {
                    return mdd;
                }
            }
            return defaultValue;
        }
    }
}
