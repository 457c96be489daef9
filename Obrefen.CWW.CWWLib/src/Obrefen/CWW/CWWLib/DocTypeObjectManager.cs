using System.Collections;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for DocTypeManager.
    /// </summary>
    public class DocTypeObjectManager
    {
        ///////////////////////////////////
        //   PRIVATE MEMBERS             //
        ///////////////////////////////////
        private static object syncLock = new object();
        private static DocTypeObjectManager singleton = null;

        public static DocTypeObjectManager getInstance()
        {
            // The lock makes sure only one instance is ever created across threads. The instance
            // holds no data, and each call opens a new DocumentTypeDB against the current Dsn.
            lock (syncLock)
            {
                if (singleton == null)
                {
                    singleton = new DocTypeObjectManager();
                }
            }
            return singleton;
        }

        private DocTypeObjectManager()
        {
        }

        /// <summary>
        /// Gets all the document types.
        /// </summary>
        /// <returns>A list of DocTypeObject objects</returns>
        public ArrayList GetAll()
        {
            DocumentTypeDB dto  = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            ArrayList typeIDs   = dto.GetAllIDs();
            ArrayList retval    = new ArrayList();
            for (int i = 0; i < typeIDs.Count; i++)
            {
                // Every ID returned must be a boxed int, or the cast throws.
                retval.Add(new DocTypeObject((int)typeIDs[i]));
            }
            return retval;
        }

        /// <summary>
        /// Returns null when no document type has this name.
        /// </summary>
        public DocTypeObject Get(string name)
        {
            int id = 0;
            DocTypeObject retval = null;
            DocumentTypeDB dto  = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            if (dto.GetID(name, out id))
            {
                retval = new DocTypeObject(id);
            }
            return retval;
        }

        public DocTypeObject GetByID(int id)
        {
            // No existence check is made here.
            return new DocTypeObject(id);
        }

        /// <summary>
        /// Tests whether a document type exists.
        /// </summary>
        /// <param name="name">name of the doc type</param>
        /// <returns>true if it exists, false otherwise</returns>
        public bool Exists(string name)
        {
            DocumentTypeDB dto  = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            return dto.Exists(name);
        }

        public bool EntryExists(DocumentTypeData data, int id)
        {
            DocumentTypeDB dto = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            return dto.EntryExists(data, id);
        }

        public DocTypeObject Add(string name)
        {
            DocumentTypeData data = new DocumentTypeData();
            data.Name = name;
            return Add(data);
        }

        public DocTypeObject Add(DocumentTypeData data)
        {
            // Names must be 1 to 100 characters long. A null Name throws before any database
            // access.
            if (data.Name.Length <  1 || data.Name.Length > 100)
            {
                throw new DocTypeObject.DocumentTypeException(DocTypeObject.Error.INVALID_NAME);
            }
            DocumentTypeDB dto  = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            if (dto.Exists(data.Name))
            {
                throw new DocTypeObject.DocumentTypeException(DocTypeObject.Error.DUPLICATE_NAME);
            }

            int id = (dto.AddDocumentType(data));
            return new DocTypeObject(id);

        }

        /// <summary>
        /// Bad names come back as error codes instead of exceptions. These checks repeat the ones
        /// in Add, so Add does not throw for these cases.
        /// </summary>
        public DocTypeObject.Error Copy(string sourceName, string targetName, string lastEditedByUserName)
        {
            DocTypeObject.Error err = DocTypeObject.Error.NO_ERROR;
            DocumentTypeDB dto  = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            if (targetName.Length <  1 || targetName.Length > 100)
            {
                err = DocTypeObject.Error.INVALID_NAME;
            }
            else if (dto.Exists(targetName))
            {
                err = DocTypeObject.Error.DUPLICATE_NAME;
            }

            // Copy if no errors
            if (err == DocTypeObject.Error.NO_ERROR)
            {
                // Get returns null when no type has the source name.
                DocTypeObject doco = Get(sourceName);
                if (doco == null)
                {
                    err = DocTypeObject.Error.OBJECT_NOT_FOUND;
                }
                else
                {
                    DocumentTypeData data = doco.GetData();
                    data.Name = targetName;
                    data.LastEditedBy = lastEditedByUserName;
                    // CWW system doc types should not be copied as system doc types
                    data.IsSystemType = false;
                    // The copy takes the source's data but gets the new name and editor.
                    DocTypeObject doco2 = Add(data);
                }
            }
            return err;
        }

        public string GetDocumentNameByTypeID(int typeID)
        {
            DocumentTypeDB dto = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            return dto.GetDocumentNameByTypeID(typeID);
        }


        public void Delete(string name)
        {

            DocumentTypeDB dto  = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            dto.Delete(name);
        }

         public void Delete(int id)
        {
            DocumentTypeDB dto = new DocumentTypeDB(GlobalSettings.getInstance().Dsn);
            dto.Delete(id);
        }

    }
}
