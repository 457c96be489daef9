namespace Obrefen.Infra.Snmp
{
    using System;
    using System.Collections;
    using System.Diagnostics;

    /// <summary>
    /// Maintains a List and works as an interface for IOidColection.
    /// </summary>
    public class DeviceCollection : IDeviceCollection
    {
        /// <summary>
        /// Holds the SortedList.
        /// </summary>
        private SortedList m_SortedList;

        /// <summary>
        /// Hold the query DeviceCount.
        /// </summary>
        private int m_queryDeviceCount;

        /// <summary>
        /// Enum method for OidColection.
        /// </summary>
        private OidCollection.OidSorting m_oidSort;

        /// <summary>
        /// Static Intialization of the Data.
        /// </summary>
        /// <returns>The returns IDeviceCollection.</returns>
        public static IDeviceCollection DeviceCollectionFactory()
        {
            // The constructor is private, so this factory is the only way to create an instance.
            return new DeviceCollection();
        }

     #region Member Variables

        /// <summary>
        /// Hold the mLog object.
        /// </summary>
        protected EvroLio.Log m_log = new EvroLio.Log();

     #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceCollection"/> class.
        /// This is its private constructor, so that other class can not define instance for this.
        /// </summary>
        private DeviceCollection()
        {
            // Initial capacity is 1011 entries; the list grows beyond it as needed. With no
            // comparer given, keys are ordered by string comparison, not by OID number.
            m_SortedList = new SortedList(1011);

            // The list is always empty here, so the count starts at 0; after that it changes only
            // when set from outside.
            this.m_queryDeviceCount = this.m_SortedList.Count;
        }

        #endregion

        #region public interfaces / methods

        #region Property

        /// <summary>
        /// Gets Sets the OidSort.
        /// </summary>
        /// <value>Oid sort</value> 
        public OidCollection.OidSorting OidSort
        {
            get { return m_oidSort; }
            set { this.m_oidSort = value; }
        }

        #region IOidCollection Members
        /// <summary>
        /// Gets the count of the queried device.
        /// </summary>
        /// <value>Count.</value>
        public int Count
        {
            get { return this.m_SortedList.Count; }
        }

        /// <summary>
        /// Gets or sets the queried DeviceCount.
        /// </summary>
        /// <value>Query device count.</value>
        public int queryDeviceCount
        {
            get
            {
                return this.m_queryDeviceCount;
            }

            set
            {
                this.m_queryDeviceCount = value;
            }
        }
        #endregion

        #endregion Property

        #region Methods

        /// <summary>
        /// Adds the device collection.
        /// </summary>
        /// <param name="Key"> Key used for certain transaction.</param>
        /// <param name="oidObj"> OidCollection object.</param>
        public void Add(string Key, IOidCollection oidObj)
        {
            try
            {
                // Keys are trimmed, and null or blank keys are ignored without an error.
                if (Key != null)
                {
                    string keyTrim = Key.Trim();
                    // Add, Update, Remove and Clear take this lock; the readers run without
                    // it.
                    lock (m_SortedList)
                    {
                        if (string.Empty != keyTrim)
                        {
                            // A second Add for the same key merges into the stored collection
                            // instead of replacing it or throwing.
                            if (m_SortedList.ContainsKey(keyTrim))
                            {
                                ((IOidCollection)m_SortedList[keyTrim]).Combine(oidObj);
                            }
                            else
                            {
                                m_SortedList.Add(keyTrim, oidObj);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as a warning together with a stack trace and not rethrown, so
                // a failed add is silent to the caller.
                StackTrace st = new StackTrace(true);
                Log.WriteEntry("Device Collection Add to List" + ex.Message + st.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Gets or sets the log object.
        /// </summary>
        /// <value>Log object.</value>
        protected EvroLio.Log Log
        {
            get { return m_log; }
            set { m_log = value; }
        }

        /// <summary>
        /// Updates the device collection for the exiting key.
        /// </summary>
        /// <param name="Key"> Key of the device collection.</param>
        /// <param name="oidObj"> OidCollection object.</param>
        public void Update(string Key, IOidCollection oidObj)
        {
            if (Key != null)
            {
                string keyTrim = Key.Trim();
                if (string.Empty != keyTrim)
                {
                    // Replaces or inserts the entry without merging, unlike Add.
                    lock (m_SortedList)
                    {
                        m_SortedList[keyTrim] = oidObj;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the IOidCollection Object with in DeviceCollection.
        /// </summary>
        /// <value>Index.</value>
        /// <param name="index"> Index of the Object.</param>
        /// <returns>The returns object.</returns>
        public IOidCollection this[object index]
        {
            get
            {
                string key;
                // A string is used as a trimmed key and any other type as a position. A missing
                // key returns null, while a bad position throws. A null index throws before
                // either.
                if (index.GetType().Name == "String")
                {
                    key = ((string)index).Trim();
                    return (IOidCollection)m_SortedList[key];
                }
                else
                {
                    int indx = Convert.ToInt32(index);
                    return (IOidCollection)m_SortedList.GetByIndex(indx);
                }
            }
        }

        /// <summary>
        /// Removes the Object from the Device Collection.
        /// </summary>
        /// <param name="index"> Index of the Object.</param>
        /// <returns>The returns void.</returns>
        public void Remove(object index)
        {
            lock (m_SortedList)
            {
                if (index.GetType().Name == "String")
                {
                    m_SortedList.Remove(((string)index).Trim());
                }
                else
                {
                    // Convert.ToInt32 throws when the value cannot be converted; RemoveAt throws when
                    // the position is out of range.
                    int indx = Convert.ToInt32(index);
                    m_SortedList.RemoveAt(indx);
                }
            }
        }

        /// <summary>
        /// Find the Object with in the Device Collection.
        /// </summary>
        /// <param name="Key"> Key of the Object.</param>
        /// <returns>The returns bool.</returns>
        public bool Find(string Key)
        {
            if (Key != null)
            {
                string keyTrim = Key.Trim();
                return string.Empty != keyTrim && m_SortedList.Contains(keyTrim);
            }

            return false;
        }

        /// <summary>
        /// Clears all the objects from the Device Collection.
        /// </summary>
        /// <returns>The returns void.</returns>
        public void Clear()
        {
            lock (m_SortedList)
            {
                m_SortedList.Clear();
            }
        }

        /// <summary>
        /// Gets the KeyOfTheCollection for specified index.
        /// </summary>
        /// <param name="index"> Index of the Device Collection.</param>
        /// <returns>The returns string.</returns>
        public string get_Key(int index)
        {
            return (string)m_SortedList.GetKey(index);
        }
        #endregion Methods

        /// <summary>
        /// SNMP CleanUp does nothing here for time being.
        /// </summary>
        /// <returns>The returns void.</returns>
        public void SNMPCleanUp()
        {
        }
        #endregion

        #region IOidCollection Members

        /// <summary>
        /// Gets the collection of List.
        /// </summary>
        /// <value>Keys.</value>
        public ICollection Keys
        {
            get { return this.m_SortedList.Keys; }
        }
        #endregion
    }
}
