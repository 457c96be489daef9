/*
 * Loads customer chargeback data into the listed tables through the XmlBulkLoadBaseDB machinery.
 * The subclass supplies the table names, an XSLT file name and the namespace used to locate that
 * embedded stylesheet. PostLoad is empty, so nothing runs after the import.
 */
namespace Obrefen.CWW.CWWLib.Sql
{
    class SchedCustomerChargebackSyncDB : XmlBulkLoadBaseDB, ISchedCustomerChargebackSyncDB
    {
        private const string embeddedXsltFilename = "SchedCustomerChargebackSyncDB.xsl";
        /// <summary>
        /// The base class reads these names through TableNames. They run from User down to
        /// CustomerChargebackEntry.
        /// </summary>
        private readonly string[] tableNames = {
            "User",
            "CustomerChargebackCode",
            "CustomerChargebackCodeFieldTranslation",
            "CustomerChargebackEntryFieldValue",
            "CustomerChargebackEntryXref",
            "CustomerChargebackCodeField",
            "CustomerChargebackEntry"
        };

        public SchedCustomerChargebackSyncDB(string dsn)
            : base(dsn) { }

        protected override string[] TableNames
        {
            get { return tableNames; }
        }

        protected override string EmbeddedXsltFilename
        {
            get { return embeddedXsltFilename; }
        }

        protected override string EmbeddedXsltNamespace
        {
            // The namespace comes from the runtime type, so a derived class would look for the
            // stylesheet under its own namespace.
            get { return GetType().Namespace; }
        }

        /// <summary>
        /// Invoked after the import has completed.		
        /// </summary>
        protected override void PostLoad()
        {
        }
    }
}
