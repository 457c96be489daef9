using Obrefen.CWW.CWWLib;
using System.IO;
namespace Obrefen.CWW
{
    public partial class importJobSampleExport : CWWBasePage {

        protected void Page_Load(object sender, System.EventArgs e) {

            // The browser gets this as the suggested name of the downloaded file.
            string fileName = "ImportJobSample.csv";

            MemoryStream ms = new MemoryStream();
            
            StreamWriter sw = new StreamWriter(ms);

            // The header row names the columns, and each sample row gives one value per column in
            // the same order. Blank fields show which values a job may leave empty.
            sw.WriteLine(Server.HtmlEncode("JobType,AccountingSource,DocName,ColorPages,BWPages,Jobcolor,DeviceIP,DeviceMac,DeviceJobCompletionTime,NetworkUser,DeviceUserAccountID,DeviceUserID,JobDuplex,MediaSize,JobCopies,QueueName,DriverName,ContentSize,JobSubmissionTime,JobPrintTime,JobID,PortName,ClientMachineName,PrintServerName,NUp,InputTrayIndex,ColorMode"));
            sw.WriteLine(Server.HtmlEncode("print,equitrac,Test Doc,1,1,1,127.0.0.1,,2005-12-22 1:02,corp\\jdoe,acct1001,user001,0,Letter,10,ObrefenQueue1234,Obrefen N32 PS,13000,2005-12-22 2:01,2005-12-22 2:11,111,IP_127.0.0.1,wks001,printServ002,1,1,mixed"));
            sw.WriteLine(Server.HtmlEncode("copy,equitrac,unknown Doc,2,3,1,127.0.0.1,,2005-12-22 2:02,,acct1001,user001,0,Letter,4,,,0,2005-12-22 3:01,2005-12-22 3:11,,,,,2,1,other"));
            sw.WriteLine(Server.HtmlEncode("fax-send,equitrac,unknown Doc,0,11,0,127.0.0.1,,2005-12-22 3:02,,acct1001,user002,0,A4,1,,,222,2005-12-22 4:01,2005-12-22 4:11,,,,,4,1,unspecified"));
            

            // Flushing pushes the buffered text into the memory stream; without it the download
            // could be empty or cut short.
            sw.Flush();

            FileDownload fd = new FileDownload(GS);
            fd.DownloadStream( Response, ms, fileName );
        }
    }
}
