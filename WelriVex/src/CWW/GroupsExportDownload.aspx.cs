using System;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using System.Text;

namespace Obrefen.CWW
{
    public partial class GroupsExportDownload : CWWBasePage
    {
        /// <summary>
        /// Serves a header-only CSV template for group imports; importTo and includeTemplate are
        /// not used.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strFilename = "GroupsExport.csv";
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms, System.Text.Encoding.UTF8);
            sw.AutoFlush = true;

            CustomerImportDestination importTo = Customers.GetImportDestination(GS);
            
            bool includeTemplate;
            bool.TryParse(Request.QueryString["template"],out includeTemplate);

            sw.WriteLine(CreateHeaderRow(importTo, false));
            sw.Flush();

            FileDownload fn = new FileDownload(GS);
            fn.DownloadStream(Response, ms, strFilename);
        }
        /// <summary>
        /// Nine columns; the import page picks the group importer only when the header splits into
        /// exactly nine fields, so adding or removing one here changes which importer a filled
        /// template reaches.
        /// </summary>
        private string CreateHeaderRow(CustomerImportDestination importTo, bool includeCustomerKeyField)
        {
            List<GroupField> headerFields = new List<GroupField>();
            headerFields.Add(GroupField.Name);
            headerFields.Add(GroupField.EmailAddress);
            headerFields.Add(GroupField.FolderPath);
            headerFields.Add(GroupField.DepartmentCode);
            headerFields.Add(GroupField.PlaceToPrintLocationPath);
            headerFields.Add(GroupField.Domain);
            headerFields.Add(GroupField.CustomerKey);
            headerFields.Add(GroupField.ActiveDirectoryGUID);
            headerFields.Add(GroupField.IsDistributionList);
            
            StringBuilder sb = new StringBuilder();
            foreach (GroupField field in headerFields)
            {
                sb.AppendFormat("{0},", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(GroupField).AssemblyQualifiedName, field.ToString(), LangID, GS));
            }
            // Trims the trailing comma, e.g. "Name,Email," becomes "Name,Email".
            return sb.ToString().TrimEnd(',');
        }
    }
}
