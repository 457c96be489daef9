using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using Obrefen.GARDETRA.XDM.Utils;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Helper class to encapsulate columnMapping info 
    /// </summary>
    public struct ColumnMapping
    {
        /// <summary>
        /// SourceColumnName
        /// </summary>
        public string SourceColumnName;
        /// <summary>
        /// DestinationColumnName
        /// </summary>
        public string DestinationColumnName;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="srcColName"></param>
        /// <param name="destColName"></param>
        public ColumnMapping(string srcColName, string destColName)
        {
            // Fields must all be assigned in a struct constructor.
            this.SourceColumnName = srcColName;
            this.DestinationColumnName = destColName;
        }
    }

    /// <summary>
    /// Base class for loading up document data from xml dump.
    /// 
    /// Derived classes must override TableNames and EmbeddedXsltFilename to properly load and transform XML into database tables.
    /// </summary>
    public abstract class XmlBulkLoadBaseDB
    {
        /// <summary>
        /// exposed db connection for deriving classes 
        /// </summary>
        protected SqlConnection _dbConn;
        /// <summary>
        /// Stays null until BeginTransaction runs, and while it is null commands and bulk copies
        /// run without a transaction.
        /// </summary>
        protected SqlTransaction _dbTrans;
        /// <summary>
        /// names of the tables to load
        /// </summary>
        protected abstract string[] TableNames { get; }

        protected abstract String EmbeddedXsltFilename { get; }

        protected abstract String EmbeddedXsltNamespace { get; }

        /// <summary>
        /// KeepIdentity is the default, so identity values from the XML are written as given
        /// instead of being regenerated.
        /// </summary>
        private SqlBulkCopyOptions _bcOpts = SqlBulkCopyOptions.KeepIdentity;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="dsn"></param>
        public XmlBulkLoadBaseDB(string dsn)
        {
            // The connection opens in the constructor and stays open until CommitTransaction,
            // RollbackTransaction or CloseDbConnection closes it.
            _dbConn = new SqlConnection(dsn);
            _dbConn.Open();
        }

        /// <summary>
        /// bulk loader options
        /// </summary>
        public SqlBulkCopyOptions BulkCopyOptions
        {
            get { return _bcOpts; }
            set { _bcOpts = value; }
        }

        /// <summary>
        /// Accessor for deriving classes to get their XSLT transform if ANY
        /// </summary>
        /// <returns></returns>
        public virtual Stream GetXsltTransform()
        {
            // Since we are assuming embedded XSLT filename exists, we'll try to find it
            Assembly me = Assembly.GetExecutingAssembly();
            // The resource name is the namespace and file name joined by a dot, so both overrides
            // must match the embedded resource exactly.
            Stream strm = me.GetManifestResourceStream(String.Format("{0}.{1}", EmbeddedXsltNamespace, EmbeddedXsltFilename));
            if (strm == null)
            {
                throw new DMException(String.Format("Could not locate embedded resource '{0}' in assembly '{1}'",
                                                     EmbeddedXsltFilename, me.FullName));
            }
            return strm;
        }
        /// <summary>
        /// Transforms the input XML if an appropriate XSLT was specified.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        protected string TransformXml(string xml)
        {
            string ret = xml;		// default

            MemoryStream xsltOut = null;
            StreamReader rdr = null;
            try
            {
                // With no XSLT file name set, the input XML is returned unchanged and is neither
                // parsed nor validated here.
                if (!String.IsNullOrEmpty(EmbeddedXsltFilename))
                {
                    // Make sure we have complete well-formed XML and let it throw its exceptions out of the method
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops the document from fetching external resources while it
                    // loads.
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);

                    // Create transform and transform reader
                    XslTransform xform = new XslTransform();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    var schemaSet = new XmlSchemaSet();
                    // The schema is looked up next to this assembly's file on disk, with URI
                    // escapes such as %20 decoded into a file path.
                    var cwwLibPath = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).Path));

                    schemaSet.Add(null, Path.Combine(cwwLibPath,"SyncRawCustomerData.xsd"));
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.ValidationType = ValidationType.Schema;
                    settings.Schemas = schemaSet;
                    // The callback is empty, so schema validation problems are ignored and do not
                    // stop the load.
                    settings.ValidationEventHandler += ValidationCallBack;

                    xform.Load(XmlReader.Create(GetXsltTransform(), settings));
                    XsltArgumentList argList = new XsltArgumentList();
                    // The date is passed to the stylesheet in sortable ISO form, for example
                    // 2009-06-15T13:45:30.
                    argList.AddParam("CurrentDate", String.Empty, DateTime.Now.ToString("s"));

                    // Transform and extract back to XML string
                    xsltOut = new MemoryStream();
                    xform.Transform(doc, argList, xsltOut);

                    // Reset stream position back to beginning
                    xsltOut.Flush();
                    // The stream must be rewound to the start before it is read back, otherwise
                    // the reader sees nothing.
                    xsltOut.Seek(0, SeekOrigin.Begin);

                    rdr = new StreamReader(xsltOut);
                    ret = SecurityCommonDb.GetFileContent(rdr);
                }
                else
                {
                    // Provide no transform, return what we have already validated
                    ret = xml;
                }
                return ret;
            }
            catch (Exception e)
            {
                Logger.logError("Error in TransformXml:", e);
                throw e;
            }
            finally
            {
                if (xsltOut != null)
                {
                    xsltOut.Close();
                }
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
        }

        /// <summary>
        /// Truncates your entire database of any data you've loaded into tables.
        /// </summary>
        /// <returns></returns>
        public virtual bool Purge()
        {
            try
            {
                // A single command is reused for every table and takes part in the current
                // transaction if one exists.
                SqlCommand cmd = CreateSqlCommand("");
                foreach (string tableName in TableNames)
                {
                    String sql = "";
                    // Deletes every row from each table in TableNames, in array order, so tables
                    // with foreign keys must be listed child before parent.
                    SecurityCommonDb.FormatString(out sql, "DELETE [{0}]", true, tableName);
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (ArgumentException e)
            {
                Logger.logError(e);
                return false;
            }
            catch (FormatException e)
            {
                Logger.logError(e);
                return false;
            }
            catch (SqlException e)
            {
                Logger.logError(e);
                return false;
            }
        }

        /// <summary>
        /// Returns the database schema for TableNames.
        /// ** Note: OWNER OF THE DB CONNECTION MUST DISPOSE DATAREADER WHEN DONE **
        /// </summary>
        /// <returns></returns>
        public virtual SqlDataReader GetTablesSchema()
        {
            // TOP 0 returns each table's column layout with no rows; one result set is returned
            // per table, in TableNames order.
            StringBuilder sb = new StringBuilder();
            foreach (string tableName in TableNames)
            {
                // We need actual column names for bulkloader, but not actual data
                sb.AppendFormat("SELECT TOP 0 * FROM [{0}];", tableName);
            }
            string sql = "";
            SecurityCommonDb.FormatString(out sql, sb.ToString(), true);
            SqlCommand cmd = CreateSqlCommand(sql);
            cmd.CommandType = CommandType.Text;
            // The reader holds the shared connection, which cannot run another command until the
            // reader is closed.
            return cmd.ExecuteReader();
        }

        /// <summary>
        /// Callback method for schema validation events.
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private static void ValidationCallBack(object sender, ValidationEventArgs e)
        {
        }


        /// <summary>
        /// Loads up XML to table(s) in TableNames array.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public virtual bool Load(String xml)
        {
            SqlDataReader rdr = null;
            DataSet ds = null;

            try
            {
                // Ex. we're going to see if something before we begin loading
                PreLoad();

                // Next we need to get the table(s) schema
                rdr = GetTablesSchema();

                // Marry up dataset to table schema
                ds = new DataSet();
                // Constraints are turned off so rows can be read in any order without key checks
                // stopping the load.
                ds.EnforceConstraints = false;
                // Result sets are matched to TableNames by position.
                ds.Load(rdr, LoadOption.OverwriteChanges, this.TableNames);
                // The schema reader has to be closed before the next command runs on the same
                // connection.
                rdr.Close();

                // Next transform XML into data into appropriate tables
                using (SqlDataReader appDirReader = CreateSqlCommand("Select gs_value FROM globalSettings WHERE gs_name = 'gs_ApplicationDirectory'").ExecuteReader())
                {
                    // Assumes the application directory setting row exists, otherwise reading
                    // gs_value fails.
                    appDirReader.Read();
                    String appDirPath = appDirReader["gs_value"].ToString();
                    // Closed before TransformXml and bulk copy, which need the connection free.
                    appDirReader.Close();

                    String data = TransformXml(xml);

                    //read the XmlBulkLoadDB xsd schema

                    XmlSchemaSet schemaSet = new XmlSchemaSet();
                    schemaSet.Add("urn:XmlBulkLoadDB-Schema", Path.Combine(appDirPath, Path.Combine("bin", "XmlBulkLoadDB.xsd")));

                    // Build a .NET XmlDataDocument which we can dump to a dataset (which is automatically created for us by XmlDataDocument)
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ValidationType = ValidationType.Schema;
                    settings.Schemas = schemaSet;
                    settings.ValidationEventHandler += ValidationCallBack;
                    StringReader sr = new StringReader(data);

                    // Merges the XML into the existing tables, so the column layout comes from the
                    // database.
                    ds.ReadXml(XmlReader.Create(sr, settings));

                    // Verify that there is data to load
                    if (IsEmtpyDataset(ds))
                        return false;

                    // Fast way to load tables into database
                    foreach (string tableName in this.TableNames)
                    {
                        // Tables are filled in TableNames order.
                        TableFill(String.Format("[{0}]", tableName), ds.Tables[tableName]);
                    }

                    // Do whatever in post-processing;
                    PostLoad();

                }


            }
            catch (Exception e)
            {
                Logger.logError(e);
                throw;
            }
            finally
            {
                if (ds != null)
                {
                    ds.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// Tablefill helper function for nicer processing. Note that no table name prefix needed anymore.
        /// </summary>
        /// <param name="destinationTableName"></param>
        /// <param name="dataTable"></param>
        protected void TableFill(String destinationTableName, DataTable dataTable)
        {
            try
            {
                if (dataTable.Rows.Count == 0)
                {
                    // Let's not load a bunch of nothing 
                    return;
                }
                using (SqlBulkCopy Copier = new SqlBulkCopy(_dbConn, this.BulkCopyOptions, _dbTrans))
                {
                    Copier.DestinationTableName = destinationTableName;
                    Copier.WriteToServer(dataTable);
                    Copier.Close();
                }

            }
            catch (InvalidOperationException e)
            {
                Logger.logError(e);
                throw;
            }
            catch (SqlException e)
            {
                Logger.logError(e);
                throw;
            }
        }

        /// <summary>
        /// Same as the two-argument overload, but it always uses KeepIdentity and ignores
        /// BulkCopyOptions; it only catches SqlException.
        /// </summary>
        protected void TableFill(String destinationTableName, System.Data.DataTable dataTable, System.Collections.Generic.List<ColumnMapping> columnMappings)
        {
            try
            {
                using (SqlBulkCopy Copier = new SqlBulkCopy(_dbConn, SqlBulkCopyOptions.KeepIdentity, _dbTrans))
                {
                    Copier.DestinationTableName = destinationTableName;
                    foreach (ColumnMapping columnMapping in columnMappings)
                    {
                        Copier.ColumnMappings.Add(columnMapping.SourceColumnName, columnMapping.DestinationColumnName);
                    }
                    Copier.WriteToServer(dataTable);
                    Copier.Close();
                }

            }
            catch (SqlException e)
            {
                Logger.logError(e);
                throw;
            }
        }

        /// <summary>
        /// Check if data set isn't empty after loading
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        protected bool IsEmtpyDataset(DataSet ds)
        {
            // Returns true only when every table has zero rows, so a DataSet with no tables counts
            // as empty.
            foreach (var item in ds.Tables)
            {
                int count = ((DataTable)item).Rows.Count;
                if (count > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Override to do preprocessing of the database before dumping in XML.
        /// </summary>
        protected virtual void PreLoad()
        {
        }

        /// <summary>
        /// Override to do postprocessing after dumping in XML.
        /// </summary>
        protected virtual void PostLoad()
        {
        }

        /// <summary>
        /// Start DB Transaction.
        /// </summary>
        public void BeginTransaction()
        {
            // A transaction is only started on an open connection; otherwise later commands run
            // without one.
            if (_dbConn != null && _dbConn.State != ConnectionState.Closed)
                _dbTrans = _dbConn.BeginTransaction();
        }

        /// <summary>
        /// Commit changes to db.
        /// </summary>
        public void CommitTransaction()
        {
            if (_dbTrans != null)
                _dbTrans.Commit();
            // Closes the connection even when no transaction exists, so the object cannot be used
            // again afterwards.
            CloseDbConnection();
        }

        /// <summary>
        /// Roll back db transaction.
        /// </summary>
        public void RollbackTransaction()
        {
            if (_dbTrans != null)
                _dbTrans.Rollback();
            // Also closes the connection, like CommitTransaction does.
            CloseDbConnection();
        }

        /// <summary>
        /// Close the database connection.
        /// </summary>
        public void CloseDbConnection()
        {
            if (_dbConn != null && _dbConn.State != ConnectionState.Closed)
                _dbConn.Close();
        }

        /// <summary>
        /// Create a sqlcommand. It checks database transaction first.
        /// No transaction: new SqlCommand
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        protected SqlCommand CreateSqlCommand(string commandText)
        {
            if (_dbTrans == null)
                return new SqlCommand(commandText, _dbConn);
            return new SqlCommand(commandText, _dbConn, _dbTrans);
        }

        protected ErrorLog Logger
        {
            get
            {
                return ErrorLog.getInstance();
            }
        }
    }
}
