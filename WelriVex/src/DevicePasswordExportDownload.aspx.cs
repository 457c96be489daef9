using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.UI;
using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

/// <summary>
/// Generates the download page for the device password CSV file.  It writes a header row with
/// the columns User Name, Device Serial Number, Admin Password and DC Password.
/// </summary>
public class Administration_Advanced_DevicePasswordExportDownload : CWWBasePage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected override void Render(HtmlTextWriter writer)
    {
        string filename = "DevicePassword.csv";
        MemoryStream myStream = new MemoryStream();

        StreamWriter streamWriter = new StreamWriter(myStream, System.Text.Encoding.UTF8);
        streamWriter.AutoFlush = true;

        CustomerImportDestination importTo = Customers.GetImportDestination(GS);

        bool isTemplate;
        Boolean.TryParse(Request.QueryString["template"], out isTemplate);

        streamWriter.WriteLine(this.CreateHeaderRow(importTo, false));

        streamWriter.Flush();

        // Serve
        FileDownload fileDownload = new FileDownload(GS);
        fileDownload.DownloadStream(Response, myStream, filename);
    }

    private string CreateHeaderRow(CustomerImportDestination importTo, bool includeCustomerKeyField)
    {
        List<DevicePassword> enums = new List<DevicePassword>
        {
            DevicePassword.adminusername,
            DevicePassword.serialnumber,
            DevicePassword.pw,
            DevicePassword.macaddress
        };

        StringBuilder sb = new StringBuilder();
        foreach (DevicePassword enumItem in enums)
        {
            sb.AppendFormat("{0},", CwwEnumHelper.GetCwwEnumFieldAttributeString(typeof(DevicePassword).AssemblyQualifiedName,
                enumItem.ToString(), this.LangID, GS));
        }

        return sb.ToString().TrimEnd(',');
    }
}
