namespace SnmpBat
{
    using System.Collections;
    using System.Collections.Specialized;

    public partial class COidStringConv
    {
        private StringDictionary m_oidToStringDictionary;

        /// <summary>
        /// Returns the live table, not a copy, so changes made by callers alter it.
        /// </summary>
        public StringDictionary GetOidStringsAsStringDictionary
        {
            get
            {
                return m_oidToStringDictionary;
            }
        }

        public SortedList GetOidStringsAsSortedList
        {
            get
            {
                // Keys sort as plain strings, not by numeric arc, so "1.10" comes before "1.2".
                SortedList sorted = new SortedList();
                foreach (DictionaryEntry d in m_oidToStringDictionary)
                {
                    // Add cannot meet a duplicate here because dictionary keys are already unique.
                    sorted.Add(d.Key, d.Value);
                }
                return sorted;
            }
        }
    }
}
