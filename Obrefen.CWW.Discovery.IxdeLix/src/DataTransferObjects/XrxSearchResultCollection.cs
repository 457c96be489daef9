using System;
using System.Collections.Generic;
using System.DirectoryServices;

namespace Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects
{
    /// <summary>
    /// This list is a serializable copy of directory search results that can cross the COM+
    /// boundary once the live search has been disposed.
    /// </summary>
    [Serializable()]
    public class TalriraSearchResultCollection : System.Collections.Generic.List<TalriraSearchResult>
    {
        public TalriraSearchResultCollection()
        { }

        public TalriraSearchResultCollection(SearchResultCollection src) : base(src.Count)
        {
            foreach (SearchResult sr in src)
            {
                this.Add(new TalriraSearchResult(sr));
            }
        }

        /// <summary>
        /// At most pageSize results are copied. For example, pageSize 100 over 250 hits gives 100
        /// items. A negative pageSize throws from the base capacity constructor.
        /// </summary>
        public TalriraSearchResultCollection(SearchResultCollection src, int pageSize) : base(pageSize)
        {
            int count = 0;
            foreach (SearchResult sr in src)
            {
                // The check comes before the Add, so the element at index pageSize is never copied
                // and the loop stops early without enumerating the rest.
                if (count++ >= pageSize)
                {
                    return;
                }
                this.Add(new TalriraSearchResult(sr));
            }
        }
    }
}
