using System;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using System.Text;

namespace Obrefen.CWW
{
    public partial class assignGroupsExportDownload : CWWBasePage
    {
        /// <summary>
        /// Writes only a CSV header row as a blank template for assigning groups; the page's own
        /// markup is never rendered.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strFilename = "AssignGroupsExport.csv";
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms, System.Text.Encoding.UTF8);
            sw.AutoFlush = true;

            // importTo and includeTemplate are read but CreateHeaderRow ignores both, so the
            // output is the same for every request.
            CustomerImportDestination importTo = Customers.GetImportDestination(GS);
            
            bool includeTemplate;
            bool.TryParse(Request.QueryString["template"],out includeTemplate);

            sw.WriteLine(CreateHeaderRow(importTo, false));
            sw.Flush();

            FileDownload fn = new FileDownload(GS);
            fn.DownloadStream(Response, ms, strFilename);
            
        }
        /// <summary>
        /// Column order here is the order the template shows; localized column names come from the
        /// enum attribute for LangID.
        /// </summary>
        private string CreateHeaderRow(CustomerImportDestination importTo, bool includeCustomerKeyField)
        {
            List<AssignGroupField> headerFields = new List<AssignGroupField>();
            headerFields.Add(AssignGroupField.DomainFullUserName);
            headerFields.Add(AssignGroupField.CustomerKey);
            headerFields.Add(AssignGroupField.ActiveDirectoryGroupGUID);
            headerFields.Add(AssignGroupField.CanAdminGrp);
            headerFields.Add(AssignGroupField.CanPrintGrp);
            headerFields.Add(AssignGroupField.CanPrintToSecureGrp);

            StringBuilder sb = new StringBuilder();
            foreach (AssignGroupField field in headerFields)
            {
                sb.AppendFormat("{0},", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(AssignGroupField).AssemblyQualifiedName, field.ToString(), LangID, GS));
            }
            // Each name is followed by a comma, so the trailing one is trimmed: three names give
            // "a,b,c" not "a,b,c,".
            return sb.ToString().TrimEnd(',');
        }      
    }
}
