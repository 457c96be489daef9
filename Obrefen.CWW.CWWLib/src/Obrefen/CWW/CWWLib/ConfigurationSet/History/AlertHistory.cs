using System;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.History
{
    /// <summary>
    /// Read-only record of one device alert from a poll, with PollDate marking when it was seen.
    /// </summary>
    public class AlertHistory
    {
        public string Icon { get; set; }
        public string SkillLevel { get; set; }
        public string Description { get; set; }
        public DateTime PollDate { get; set; }
    }
}
