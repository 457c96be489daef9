using System;
using Obrefen.CWW.Discovery.IxdeLix;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Wraps an SNMP sysObjectID string; equality and hashing use the raw string, so two instances
    /// built from the same text are equal and work as list and dictionary keys.
    /// </summary>
    public class SysObjectID
    {
        protected string _sysObjectID = string.Empty;

        public SysObjectID(string sysObjectID)
        {
            _sysObjectID = sysObjectID;
        }

        public int Levels
        {
            get
            {
                if (_sysObjectID == null)
                    return 0;
                else
                    return _sysObjectID.Split('.').Length;
            }

        }

        /// <summary>
        /// Test that this sysObjectID was matched with model.Sysobj ID , of 
        /// len enough to match at the top 5.6.1
        /// note: both are a string.staswith( (string)test list, true)
        /// </summary>
        public bool Matches(SysObjectID sysObjectID)
        {
            if (_sysObjectID.StartsWith(sysObjectID.ToString()))
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return _sysObjectID;
        }

        public override bool Equals(object obj)
        {
            return ((obj is SysObjectID) && (this._sysObjectID == (obj as SysObjectID).ToString()));
        }

        public override int GetHashCode()
        {
            // Throws on an instance built from null, even though Levels tolerates null.
            return _sysObjectID.GetHashCode();
        }



    }
}
