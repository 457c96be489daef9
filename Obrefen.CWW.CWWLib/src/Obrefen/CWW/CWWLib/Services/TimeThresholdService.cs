using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib.Services
{
    public class TimeThresholdService : Base
    {
        public TimeThresholdService()
            : base() { }

        public TimeThresholdService(GlobalSettings globalSettings)
            : base(globalSettings) { }

        public List<Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange> GetChangeDetails(string propertyNameLocalizationEnum, TimeThreshold oldValues, TimeThreshold newValues)
        {
            if (newValues == null)
                throw new ArgumentNullException("newValues", "Cannot be null - not supported.");

            List<Logging.LogEntryDetailChange> logEntryDetailChanges = new List<Logging.LogEntryDetailChange>();

            // Always throws after checking its argument, so no change list is ever returned.
            throw new Exception("NEED TO PUT IN CODE TO ACTUALLY CREATE THE CHANGES");
        }
    }
}
