namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    using Obrefen.CWW.CWWLib;
    using System;
    using System.Data;

    /// <summary>
    /// Database queries to get the metadata that describes the reports
    /// </summary>
    internal class MetadataSource
    {
        /// <summary>
        /// Gets the metadata for the specified graph
        /// </summary>
        /// <param name="reportGraph">Report that metadata is needed from</param>
        public static MetaTags GetGraphMetaData(ReportGraph reportGraph)
        {
            // The metadata is loaded fresh from the database on every graph request.
            ReportGraphDB reportGraphDB = new ReportGraphDB(Common.getDSN());
            MetaTags returnValue = new MetaTags();
            // The reader must return the key in column 0 and the text in column 1; both are read
            // as strings, so a null or non-string column throws.
            const int KEY_COLUMN = 0;
            const int VALUE_COLUMN = 1;

            using (var graphDataRows = reportGraphDB.GetMetadata((int)reportGraph.ReportType))
            {
                while (graphDataRows.Read())
                {
                    // MetaTags.Add lower-cases keys and throws on a duplicate, so two rows whose
                    // keys differ only in case make this call fail.
                    returnValue.Add(graphDataRows.GetString(KEY_COLUMN), graphDataRows.GetString(VALUE_COLUMN));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets the metadata for the icons used on the report pages
        /// </summary>
        public static void AddIconMetaData(MetaTags metaTags)
        {
            // The leading digit in each key is part of the key text itself, so lookups must
            // include it.
            metaTags.Add("0Unsupported", "SDE_NONCOMPLIANT");
            metaTags.Add("0Unknown", "SDE_UNKNOWN");
            metaTags.Add("1Error", "SDE_ERROR");
            metaTags.Add("2Warning", "SDE_WARNING");
            metaTags.Add("3Okay", "SDE_OK");
            metaTags.Add("3Dontcare", "SDE_IGNORED_ERROR_WARNING");
            metaTags.Add("4NonNet", "SDE_NONNETWORKED");
        }

        /// <summary>
        /// Gets the metadata for the printer types
        /// </summary>
        public static void AddPrinterTypeMetaData(MetaTags metaTags)
        {
            // Keys are the numeric enum values as text, for example "3", and match a numeric
            // printer type column read back with ToString.
            foreach (int i in Enum.GetValues(typeof(PrinterType)))
            {
                // A PrinterType member with no enum field attribute would make this lookup fail.
                metaTags.Add(i.ToString(), CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(PrinterType), i).LocalizationEnum);
            }
        }

    }
}
