/*
 * Holds the outcome of one user import run: whether the file import threw, the client and server
 * file names, counts of users added or updated, billing units and user-billing-unit links added,
 * per-row success, failure and warning counts, and the header and data lines for an error file.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using XSS;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.Gardetra;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Serializable, and every field starts at zero, an empty string or an empty list.
    /// </summary>
    [Serializable]
    internal class DbaUserImportResults
    {
        public bool FileImportExceptionThrown = false;
        public string ClientFilename = string.Empty;
        public string Filename = string.Empty;
        public int UsersAdded = 0;
        public int UsersUpdated = 0;
        public int BillingUnitsAdded = 0;
        public int UserBillingUnitAssociationsAdded = 0;
        public int RowProcessSuccesses = 0;
        public int RowProcessFailures = 0;
        public int RowProcessWarnings = 0;
        public string ErrorFileHeaderRow = string.Empty;
        public List<string> ErrorFileData = new List<string>();
    }


}
