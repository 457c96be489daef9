using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Process-wide cache of document-type rules used to classify file names by extension, then
    /// prefix, then substring.
    /// </summary>
    public class DocumentTypeCacheManager
    {

        /// <summary>
        /// Use this if your class ever needs access to the type id "table".  This cached type of access 
        /// should be significantly more optimal than the hitting the database for each read.  
        /// </summary>
        /// <returns>The instance of this class.</returns>
        public static DocumentTypeCacheManager getInstance()
        {
            // Create instance if it is not exist.
            lock (syncLock)
            {
                // Created under the lock so concurrent first calls get one instance; the cache
                // is guarded by its own lock on later reads.
                if (singleton == null)
                {
                    singleton = new DocumentTypeCacheManager();
                }
            }
            return singleton;
        }

        private static object syncLock = new object();
        private readonly object cacheLock = new object();
        private static DocumentTypeCacheManager singleton = null;
        
        
        //nice list to use to save all database rows in it
        private List<DocumentTypeRow> m_documentTypeCache = null;

        //counter - to test and see if we've reread enough times
        private int m_NumberOfTableReads = 0;

        /// <summary>
        /// The first expiry is set when the singleton is built, five minutes ahead.
        /// </summary>
        private DateTime m_ExpiredTime = GetNewExpiredTime();

        private DocumentTypeCacheManager()
        {
        }

        /// <summary>
        /// Returns the TypeID of the first matching rule or -1; extensions win over prefixes, which
        /// win over substrings, and within each pass the row order from the database decides.
        /// </summary>
        public int GetDocIDFromFullDocName(string documentFileName)
        {
            int id = -1;
            lock (cacheLock)
            try
            {
                //make it lower cased for doc type comparisons
                documentFileName = documentFileName.ToLower();
                
                // If loading fails the cache becomes null and no type is found.
                EnsureDocumentTypeTableIsCached();
                if (m_documentTypeCache == null)
                {
                    return id;
                }

                //ok - now I have all of the items cached in m_documentTypeCache, and there will be only one pass through the file, and past that
                //it will be easy, because there will be no disk reads or network reads

                //so first I'm going to check all of my extensions in the cache table
                id = GetDocIDFromFileExtensions(documentFileName);

                if (id != -1)
                {
                    return id;
                }

                //then I am going to see if I get a hit with my prefixes
                id = GetDocIDFromFilePrefixes(documentFileName);

                if ( id != -1)
                {
                    return id;
                }

                //otherwise - I'm going to check my name for a substring
                id = GetDocIDFromFileSubstrings(documentFileName);

                return id;
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            
            return id;
        }

        private static DateTime GetNewExpiredTime()
        {
            return DateTime.Now.AddMinutes(5);
        }

        /// <summary>
        /// Checking also resets the expiry, so calling this has a side effect even when the reload
        /// then fails.
        /// </summary>
        private bool HasTimeExpired()
        {
            //If "Right now" has passed the Expired Time, go and update
            if (DateTime.Now > m_ExpiredTime)
            {
                m_ExpiredTime = GetNewExpiredTime();
                return true;
            }
            return false;
        }

        private void EnsureDocumentTypeTableIsCached()
        {
            try
            {
                //if the cache is empty, if we are getting to many reads, or if time has expired we should reload the Document Type Cache
                if (m_NumberOfTableReads == 0 || m_NumberOfTableReads > GlobalSettings.getInstance().gs_DocumentTypeCacheDefaultReadsRefresh || HasTimeExpired())
                {
                    //reinitialize our document type cache object
                    m_documentTypeCache = new List<DocumentTypeRow>();
                    m_NumberOfTableReads = 0;

                    //here we would access the database all of these other times
                    DocumentTypeDB documentTypeDB = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
                    IDataReader dataReader = null;

                    try
                    {
                        //less chance of locking because of the nolock
                        dataReader = documentTypeDB.GetAll_NoLock();
                        if (dataReader != null)
                        {
                            char[] delimiters = new char[] { ',' };

                            while (dataReader.Read())
                            {
                                DocumentTypeRow documentTypeRow = new DocumentTypeRow();

                                documentTypeRow.ID = dataReader.GetInt32(dataReader.GetOrdinal("dt_id"));
                                documentTypeRow.TypeID = dataReader.GetInt32(dataReader.GetOrdinal("dt_typeID"));
                                // Empty entries are removed, but spaces around entries remain and
                                // are trimmed at match time.
                                string[] filePerms = dataReader.GetString(dataReader.GetOrdinal("dt_fileExtensions")).Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                documentTypeRow.FileExtensions.AddRange(filePerms);
                                string[] nameStarts = dataReader.GetString(dataReader.GetOrdinal("dt_filePrefixes")).Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                documentTypeRow.FilePrefixes.AddRange(nameStarts);
                                string[] subStrings = dataReader.GetString(dataReader.GetOrdinal("dt_fileSubStrings")).Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                                documentTypeRow.FileSubstrings.AddRange(subStrings);
                                documentTypeRow.IsSystemType = dataReader.GetBoolean(dataReader.GetOrdinal("dt_systemType"));
                                documentTypeRow.Name = dataReader.GetString(dataReader.GetOrdinal("dt_Name"));

                                documentTypeRow.LastEditedBy = dataReader.GetString(dataReader.GetOrdinal("LastEditedBy"));
                                documentTypeRow.DateLastEdited = dataReader.GetDateTime(dataReader.GetOrdinal("DateLastEdited"));

                                m_documentTypeCache.Add(documentTypeRow);
                            }
                        }

                        //okay, so we've read one time at this point!!!!!
                        m_NumberOfTableReads = 1;
                    }
                    finally
                    {
                        if (dataReader != null)
                        {
                            dataReader.Close();
                        }
                    }
                }
                else
                {
                    //otherwise we can just iteratively increase from 1 to the max
                    //(which will basically be the number of Reads that will happen between ReReads)
                    m_NumberOfTableReads++;
                }
            }
            catch (ArgumentNullException)
            {
                m_documentTypeCache = null;
            }
            catch (ArgumentException)
            {
                m_documentTypeCache = null;
            }
            catch (IndexOutOfRangeException)
            {
                m_documentTypeCache = null;
            }
            catch (SqlException)
            {
                m_documentTypeCache = null;
            }
            catch (System.Configuration.ConfigurationErrorsException)
            {
                m_documentTypeCache = null;
            }
            catch (InvalidCastException)
            {
                m_documentTypeCache = null;
            }
            catch (ObjectDisposedException)
            {
                m_documentTypeCache = null;
            }
            catch (InvalidOperationException)
            {
                m_documentTypeCache = null;
            }
            catch (System.IO.IOException)
            {
                m_documentTypeCache = null;
            }
        }

        private int GetDocIDFromFileExtensions(string documentFileName)
        {
            int id = -1;

            try
            {
                foreach (DocumentTypeRow currentRow in m_documentTypeCache)
                {
                    foreach (string currentExtension in currentRow.FileExtensions)
                    {
                        // Plain suffix match: an extension stored without a dot, such as "doc",
                        // also matches "mydoc".
                        string extension = currentExtension.Trim();
                        if (extension.Length > 0 && documentFileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                        {
                            id = currentRow.TypeID;
                            return id;
                        }
                    }
                }
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logInfo(ae.Message);
            }
            return id;
        }

        private int GetDocIDFromFilePrefixes(string documentFileName)
        {
            int id = -1;
            try
            {
                foreach (DocumentTypeRow currentRow in m_documentTypeCache)
                {
                    foreach (string currentPrefix in currentRow.FilePrefixes)
                    {
                        string prefix = currentPrefix.Trim();
                        if (prefix.Length > 0 && documentFileName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                        {
                            id = currentRow.TypeID;
                            return id;
                        }
                    }
                }
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logInfo(ae.Message);
            }
            return id;
        }

        private int GetDocIDFromFileSubstrings(string documentFileName)
        {
            int id = -1;

            try
            {
                foreach (DocumentTypeRow currentRow in m_documentTypeCache)
                {
                    foreach (string currentSubstring in currentRow.FileSubstrings)
                    {
                        // An entry that is blank after trimming never matches here, as in the
                        // extension and prefix passes.
                        if (StringContainsIgnoreCase(documentFileName, currentSubstring.Trim()))
                        {
                            id = currentRow.TypeID;
                            return id;
                        }
                    }
                }
            }
            catch (ArgumentException ae)
            {
                ErrorLog.getInstance().logInfo(ae.Message);
            }
            return id;
        }

        private bool StringContainsIgnoreCase(string stringToCheck, string seeIfContainedString)
        {
            int nB = 0;
            //validate arguments
            if (string.IsNullOrEmpty(stringToCheck) || string.IsNullOrEmpty(seeIfContainedString))
            {
                return false;
            }

            //check if it contains the string
            nB = stringToCheck.IndexOf(seeIfContainedString, StringComparison.OrdinalIgnoreCase);

            //find it contains the string
            if (nB >= 0)
            {
                return true;
            }

            //and finally return that it was not found
            return false;
        }
    }

    /// <summary>
    /// One cached document-type row; the three rule lists start empty, and TypeID is -1 until
    /// loaded.
    /// </summary>
    internal class DocumentTypeRow
    {
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                m_ID = value;
            }
        }

        public int TypeID
        {
            get
            {
                return m_typeID;
            }
            set
            {
                m_typeID = value;
            }
        }

        public StringCollection FileExtensions
        {
            get
            {
                return m_fileExtensions;
            }
            set
            {
                m_fileExtensions = value;
            }
        }

        public StringCollection FilePrefixes
        {
            get
            {
                return m_filePrefixes;
            }
            set
            {
                m_filePrefixes = value;
            }
        }

        public StringCollection FileSubstrings
        {
            get
            {
                return m_fileSubstrings;
            }
            set
            {
                m_fileSubstrings = value;
            }
        }

        public bool IsSystemType
        {
            get
            {
                return m_isSystemType;
            }
            set
            {
                m_isSystemType = value;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public string LastEditedBy
        {
            get
            {
                return m_lastEditedBy;
            }
            set
            {
                m_lastEditedBy = value;
            }
        }

        public DateTime DateLastEdited
        {
            get
            {
                return m_dateLastEdited;
            }
            set
            {
                m_dateLastEdited = value;
            }
        }

        private int m_ID = -1;
        private int m_typeID = -1;
        private StringCollection m_fileExtensions = new StringCollection();
        private StringCollection m_filePrefixes = new StringCollection();
        private StringCollection m_fileSubstrings = new StringCollection();
        private bool m_isSystemType = true;
        private string m_name = "";
        private string m_lastEditedBy = "";
        private DateTime m_dateLastEdited = new DateTime();
    }
}
