using System;
using System.IO;
using System.Collections.Generic;
using System.Web.UI;
using Obrefen.CWW.CWWLib;
using System.Text;

namespace Obrefen.CWW
{
    public partial class GroupsMembershipExportDownload : CWWBasePage
    {
        /// <summary>
        /// Serves a header-only CSV template for group membership imports; nothing else is written
        /// to the response.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string strFilename = "GroupsMembershipExport.csv";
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
        /// These five columns make the membership layout; the import page treats any header without
        /// exactly nine columns as membership.
        /// </summary>
        private string CreateHeaderRow(CustomerImportDestination importTo, bool includeCustomerKeyField)
        {
            List<GroupMembershipField> headerFields = new List<GroupMembershipField>();
            headerFields.Add(GroupMembershipField.DomainFullUserName);
            headerFields.Add(GroupMembershipField.GroupName);
            headerFields.Add(GroupMembershipField.IsDistributionList);
            headerFields.Add(GroupMembershipField.CustomerKey);
            headerFields.Add(GroupMembershipField.ActiveDirectoryGroupGUID);
            
            StringBuilder sb = new StringBuilder();
            foreach (GroupMembershipField field in headerFields)
            {
                sb.AppendFormat("{0},", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(GroupMembershipField).AssemblyQualifiedName, field.ToString(), LangID, GS));
            }
            // Drops the comma left after the last name so the row has one fewer comma than
            // columns.
            return sb.ToString().TrimEnd(',');
        }
    }
}
