namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This is so we can override value for Add and []get methods to make it case insensitive
    /// </summary>
    [Serializable]
    public class MetaTags : Dictionary<string, string>
    {
        /// <summary>
        /// Keys are stored lower-cased so that the indexer can match them without regard to case.
        /// </summary>
        public new void Add(string key, string value)
        {
            base.Add(key.ToLower(), value);
        }


        /// <summary>
        /// A missing key returns the key itself, so labels without metadata show their raw column
        /// name instead of throwing.
        /// </summary>
        public new string this[string index]
        {
            get
            {
                // Only this indexer and Add lower-case; ContainsKey, TryGetValue and Remove on the
                // base class still use the exact key.
                if (this.ContainsKey(index.ToLower()))
                    return base[index.ToLower()];
                else
                    return index;
            }
            set
            {
                base[index.ToLower()] = value;
            }
        }
    }
}
