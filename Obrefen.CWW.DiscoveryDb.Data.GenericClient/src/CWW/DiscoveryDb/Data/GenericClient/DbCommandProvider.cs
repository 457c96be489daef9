/*
 * Loads named SQL text from an XML resource embedded in the assembly and wraps it as Enterprise
 * Library DbCommand objects. XmlSerializer maps the root element to DbCommandProvider, each
 * procedure element to a Procedure and each parameter element to a Parameter. GetInstance builds
 * one shared provider per provider invariant name on first use. The GetCommandWrapper overloads
 * look up a body by command name, optionally splice in filter, sort or paging text, and return it
 * as a SQL string command. Serialize writes the object graph back out as XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
    [Serializable]
    [XmlRoot("root")]
    public sealed class DbCommandProvider
    {
        private string _providerInvariantName;
        /// <summary>
        /// Holds Procedure objects; the list is untyped, so the XmlArrayItem attribute is what
        /// tells the serializer which type each procedure element becomes.
        /// </summary>
        private ArrayList procedures;
        /// <summary>
        /// Stays null until the first GetInstance call, then is assigned once and only read
        /// afterwards.
        /// </summary>
        private static Dictionary<string, DbCommandProvider> _instances;

        private DbCommandProvider()
        {
            // Starting with an empty list means a document without a procedures element still
            // gives an empty list, so lookups return null instead of failing on a null list.
            this.procedures = new ArrayList();
        }

        /// <summary>
        /// The dictionary is filled in a local and only then published, so a thread passing the
        /// unlocked check never sees a half-built map. If Create throws inside the lock, _instances
        /// stays null and the next call tries again. Only "System.Data.SQLite" is registered, so
        /// any other name makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static DbCommandProvider GetInstance(string name)
        {
            if (DbCommandProvider._instances == null)
            {
                lock (typeof(DbCommandProvider))
                {
                    if (DbCommandProvider._instances == null)
                    {
                        Dictionary<string, DbCommandProvider> instances = new Dictionary<string, DbCommandProvider>();
                        instances.Add("System.Data.SQLite", DbCommandProvider.Create("System.Data.SQLite"));
                        DbCommandProvider._instances = instances;
                    }
                }
            }
            return DbCommandProvider._instances[name];
        }

        [XmlArray("procedures")]
        [XmlArrayItem("procedure", typeof(Procedure))]
        public ArrayList Procedures
        {
            get
            {
                return this.procedures;
            }
            set
            {
                this.procedures = value;
            }
        }

        public string ProviderInvariantName
        {
            get
            {
                return this._providerInvariantName;
            }
            set
            {
                this._providerInvariantName = value;
            }
        }

        /// <summary>
        /// Matches either the bare name or "owner.name", with ordinal, case-sensitive comparison.
        /// For example, Owner "dbo" and Name "GetAll" match both "GetAll" and "dbo.GetAll". The
        /// first match in list order wins, so later duplicates are never returned.
        /// </summary>
        public Procedure GetProcedureByName(string procedureName)
        {
            // The foreach cast throws InvalidCastException if the list holds anything other than a
            // Procedure.
            foreach (Procedure procedure in (IEnumerable)this.procedures)
            {
                if (procedure.Name == procedureName || procedure.Owner + "." + procedure.Name == procedureName)
                    return procedure;
            }
            return null;
        }

        public void Serialize(string filename)
        {
            // The old file is deleted first because FileMode.CreateNew fails when the file already
            // exists.
            if (File.Exists(filename))
                File.Delete(filename);
            FileStream fileStream = new FileStream(filename, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.ReadWrite);
            new XmlSerializer(this.GetType()).Serialize(fileStream, this);
            fileStream.Close();
        }

        /// <summary>
        /// The resource name is the namespace, then the provider name, then ".Procedures.xml",
        /// giving for SQLite
        /// "Obrefen.CWW.DiscoveryDb.Data.GenericClient.System.Data.SQLite.Procedures.xml". If no
        /// resource has that name, the stream is null and deserialization fails.
        /// </summary>
        private static DbCommandProvider Create(string providerInvariantName)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string namespaceName = "Obrefen.CWW.DiscoveryDb.Data.GenericClient";
            string name = string.Format("{0}.{1}.Procedures.xml", namespaceName, providerInvariantName);
            Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(name);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DbCommandProvider));
            DbCommandProvider commandProvider = (DbCommandProvider)xmlSerializer.Deserialize(manifestResourceStream);
            // This overrides any ProviderInvariantName value read from the XML, so the instance
            // always carries the key it was created under.
            commandProvider.ProviderInvariantName = providerInvariantName;
            return commandProvider;
        }

        /// <summary>
        /// Unlike GetProcedureByName, this throws an ApplicationException naming the query when it
        /// is not found.
        /// </summary>
        public string GetProcedureBodyFromEmbeddedResource(string name)
        {
            Procedure procedureByName = this.GetProcedureByName(name);
            if (procedureByName == null)
                throw new ApplicationException("cannot find the query '" + name + "' in the embedded xml file.");
            return procedureByName.Body;
        }

        /// <summary>
        /// Only the SqlClient provider with useStoredProcedure set skips the XML and treats
        /// commandName as a stored procedure name. For every other provider the flag is ignored and
        /// the body must exist in that provider's embedded resource.
        /// </summary>
        public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure, string providerInvariantName)
        {
            // SQL Server keeps the procedures in the database itself.
            if (useStoredProcedure && providerInvariantName == "System.Data.SqlClient")
                return database.GetStoredProcCommand(commandName);
            string procedureBodyFromEmbeddedResource = DbCommandProvider.GetInstance(providerInvariantName).GetProcedureBodyFromEmbeddedResource(commandName);

            // Always treat as SQL string, never stored procedure
            return database.GetSqlStringCommand(procedureBodyFromEmbeddedResource);
        }

        /// <summary>
        /// Replaces every ${OrderBy} and ${WhereClause} in the body, or removes them when the
        /// argument is null or empty. A body without these placeholders passes through unchanged.
        /// </summary>
        public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure, string providerInvariantName, string whereClause, string orderBy)
        {
            // SQL Server keeps the procedures in the database itself.
            if (useStoredProcedure && providerInvariantName == "System.Data.SqlClient")
                return database.GetStoredProcCommand(commandName);
            string procedureBodyFromEmbeddedResource = DbCommandProvider.GetInstance(providerInvariantName).GetProcedureBodyFromEmbeddedResource(commandName);
            // Handle order by
            if (!string.IsNullOrEmpty(orderBy))
            {
                // Adds the keyword only when it is missing, and the check ignores case. For
                // example, "Name DESC" becomes "ORDER BY Name DESC", while "order by Name" is kept
                // as is.
                orderBy = orderBy.StartsWith("ORDER", StringComparison.InvariantCultureIgnoreCase) ? orderBy : "ORDER BY " + orderBy;
                procedureBodyFromEmbeddedResource = procedureBodyFromEmbeddedResource.Replace("${OrderBy}", orderBy);
            }
            else
            {
                procedureBodyFromEmbeddedResource = procedureBodyFromEmbeddedResource.Replace("${OrderBy}", string.Empty);
            }
            // Handle where
            if (!string.IsNullOrEmpty(whereClause))
            {
                // Same rule as for ordering: "Id = 3" becomes "WHERE Id = 3", and text already
                // starting with "where" in any case is left alone.
                whereClause = whereClause.StartsWith("WHERE", StringComparison.InvariantCultureIgnoreCase) ? whereClause : "WHERE " + whereClause;
                procedureBodyFromEmbeddedResource = procedureBodyFromEmbeddedResource.Replace("${WhereClause}", whereClause);
            }
            else
            {
                procedureBodyFromEmbeddedResource = procedureBodyFromEmbeddedResource.Replace("${WhereClause}", string.Empty);
            }
            // Always treat as SQL string, never stored procedure
            return database.GetSqlStringCommand(procedureBodyFromEmbeddedResource);
        }

        /// <summary>
        /// Has no stored-procedure branch, so it always reads the embedded body. The filter
        /// expression is used only when the collection holds at least one parameter; otherwise {0}
        /// becomes empty.
        /// </summary>
        public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength, string providerInvariantName)
        {
            string procedureBodyFromEmbeddedResource = DbCommandProvider.GetInstance(providerInvariantName).GetProcedureBodyFromEmbeddedResource(commandName);
            string sortExpression = Utility.ParseSortExpression(columnEnum, orderBy);
            string whereClause = string.Empty;
            if (parameters != null && parameters.Count > 0)
                whereClause = string.Format("where {0}", parameters.FilterExpression);

            // The body is a composite format string: {0} is the where clause, {1} the sort
            // expression, {2} start and {3} start plus pageLength. For example, start 20 and
            // pageLength 10 give 20 and 30. Literal braces in the body must be doubled, or
            // string.Format throws FormatException.
            procedureBodyFromEmbeddedResource = string.Format(procedureBodyFromEmbeddedResource, whereClause, sortExpression, start, start + pageLength);

            // Always treat as SQL string, never stored procedure
            return database.GetSqlStringCommand(procedureBodyFromEmbeddedResource);
        }
    }

    /// <summary>
    /// One procedure element: name and owner come from attributes, comment and body from child
    /// elements, and parameter elements fill the Parameters list.
    /// </summary>
    [Serializable]
    public class Procedure
    {
        private ArrayList parameters;
        private string name;
        private string owner;
        private string comment;
        private string body;

        public Procedure()
        {
            this.parameters = new ArrayList();
        }

        [XmlArray("parameters")]
        [XmlArrayItem("parameter", typeof(Parameter))]
        public ArrayList Parameters
        {
            get
            {
                return this.parameters;
            }
            set
            {
                this.parameters = value;
            }
        }

        [XmlAttribute("name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [XmlAttribute("owner")]
        public string Owner
        {
            get
            {
                return this.owner;
            }
            set
            {
                this.owner = value;
            }
        }

        [XmlElement("comment")]
        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        [XmlElement("body")]
        public string Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        /// <summary>
        /// Returns the first parameter whose name matches exactly (case-sensitive), or null when
        /// there is none.
        /// </summary>
        public Parameter Parameter(string paramName)
        {
            foreach (Parameter parameter in (IEnumerable)this.parameters)
            {
                if (parameter.Name == paramName)
                    return parameter;
            }
            return null;
        }
    }

    /// <summary>
    /// One parameter element with every value read from an attribute. Direction must use a
    /// ParameterDirection member name such as "Input". Size, precision and scale stay 0 when their
    /// attribute is absent.
    /// </summary>
    [Serializable]
    public class Parameter
    {
        private string name;
        private string sqltype;
        private ParameterDirection direction;
        private int size;
        private int precision;
        private int scale;

        public Parameter() { }

        [XmlAttribute("name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [XmlAttribute("type")]
        public string SqlType
        {
            get
            {
                return this.sqltype;
            }
            set
            {
                this.sqltype = value;
            }
        }

        [XmlAttribute("direction")]
        public ParameterDirection Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                this.direction = value;
            }
        }

        [XmlAttribute("size")]
        public int Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }

        [XmlAttribute("precision")]
        public int Precision
        {
            get
            {
                return this.precision;
            }
            set
            {
                this.precision = value;
            }
        }

        [XmlAttribute("scale")]
        public int Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;
            }
        }
    }
}
