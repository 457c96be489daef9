using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.DeviceManagement.Services.ConvenienceAuthentication
{
    /// <summary>
    /// Holds the state of one authentication session, keyed by its Guid. The creation time is set
    /// once, for age-based expiry.
    /// </summary>
    public class CASessionState
    {
        public CASessionState(Guid sessionID)
        {
            this.SessionID = sessionID;
            // Uses local time, so any cutoff passed to RemoveOlderThan must also be local time.
            this.CreatedDateTime = DateTime.Now;
        }

        public Guid SessionID { get; set; }
        public DateTime CreatedDateTime { get; set; }
        public string DeviceHostAddress { get; set; }
        public int DevicePort { get; set; }
        public string DeviceConsoleLanguage { get; set; }
        public bool IsSecure { get; set; }
        public string DeviceUrl
        {
            get
            {
                return string.Format("http{0}://{1}{2}/webservices/office/smart_auth/1", IsSecure? "s": "", DeviceHostAddress, DevicePort > 0? ":" + DevicePort: "");
            }
        }
        public string UserName { get; set; }
        public string UserCredential { get; set; }
    }

    /// <summary>
    /// A thread-safe session store. Every access takes the same lock.
    /// </summary>
    public class CASessionStateDictionary
    {
        Dictionary<Guid, CASessionState> dictionary = new Dictionary<Guid, CASessionState>();

        private object syncLock = new object();

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public CASessionState Get(Guid sessionID)
        {
            CASessionState retVal;
            lock (syncLock)
            {
                if (dictionary.ContainsKey(sessionID))
                {
                    retVal = dictionary[sessionID];
                }
                else
                {
                    retVal = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Adding an id that is already present replaces the stored session rather than throwing.
        /// </summary>
        public void Add(CASessionState session)
        {
            lock (syncLock)
            {
                if (dictionary.ContainsKey(session.SessionID))
                {
                    dictionary[session.SessionID] = session;
                }
                else
                {
                    dictionary.Add(session.SessionID, session);
                }
            }
        }

        public void Remove(Guid sessionID)
        {
            lock (syncLock)
            {
                dictionary.Remove(sessionID);
            }
        }

        public void RemoveOlderThan(DateTime expiredTime)
        {
            lock (syncLock)
            {
                // ToList takes a snapshot of the ids first, because removing from the dictionary
                // while enumerating it would throw.
                foreach (var id in dictionary.Values.Where(session => session.CreatedDateTime < expiredTime).Select(session => session.SessionID).ToList())
                {
                    dictionary.Remove(id);
                }
            }
        }
    }
}
