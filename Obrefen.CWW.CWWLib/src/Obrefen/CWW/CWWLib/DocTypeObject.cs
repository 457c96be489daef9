// Written from its callers (DocTypeObjectManager, PrintControlRule, the print control service and
// the print governance data types): the class was not among the files.
using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// One document type, known by its ID; its data is read from and written to the database on
    /// each call.
    /// </summary>
    public class DocTypeObject
    {
        /// <summary>
        /// The outcomes of adding or copying a document type.
        /// </summary>
        public enum Error
        {
            NO_ERROR,
            INVALID_NAME,
            DUPLICATE_NAME,
            OBJECT_NOT_FOUND
        }

        /// <summary>
        /// Thrown when a document type can't be added; Error tells why.
        /// </summary>
        public class DocumentTypeException : Exception
        {
            public DocumentTypeException(Error error)
                : base(error.ToString())
            {
                this.Error = error;
            }

            public Error Error { get; private set; }
        }

        private int m_ID;

        public DocTypeObject(int id)
        {
            m_ID = id;
        }

        public int ID
        {
            get { return m_ID; }
        }

        public DocumentTypeData GetData()
        {
            return new DocumentTypeDB(GlobalSettings.getInstance().Dsn).GetData(m_ID);
        }
    }
}
