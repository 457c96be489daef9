/*
 * Sends a print file straight to a network printer over LPR, RAW socket or IPPS. SendJobToPrinter
 * opens the file and may wrap it in a JobContentStream that applies accounting and FX job options,
 * copying the processed bytes to a side file. It then dispatches on PrintMode to the PrintToDevice
 * helpers, which return the device result and report the mode they used. GetIpAddress resolves a
 * virtual print device's address to an IP string.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.MobilePrint.IPPLib;
using Obrefen.Workplace.JobContentModifier;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Direct Print Support for LPR, RAW, IPP (IPPS)
    /// </summary>
    public class DirectPrint
    {
        private const int IPP_SSL_PORT = 443;
        /// <summary>
        /// Passed as the timeout argument of anonymous ippsPrint calls.
        /// </summary>
        private const int DEFAULT_RETRY_WAIT_TIME = 1000; // millisecs
        /// <summary>
        /// Default ports, used when PrintSettings gives no RAWPortNumber or LPRPortNumber override.
        /// </summary>
        private const int RAW_PORT = 9100;
        private const int LPR_PORT = 515;
        private const string JobContentProcessorCategory = "JobContentProcessor";

        /// <summary>
        /// Handle sending job to printer sequentially until there is a successful print
        /// </summary>
        /// <param name="printSettings">The print settings to be used for sending and printing the job to the device</param>
        /// <param name="printMode">The printmode last used</param>
        /// <returns>The last print error</returns>
        public static PrintDirectError SendJobToPrinter(PrintSettings printSettings, out DevicePrintMode printMode)
        {
            // printMode starts as the requested mode, and each helper overwrites it with its own
            // mode. An Auto request that falls back to RAW therefore reports Raw.
            PrintDirectError printResult = PrintDirectError.OK;
            PrintDirect ipPrinter = PrintDirect.GetInstance(printSettings.IPAddress);
            printMode = printSettings.PrintMode;

            using (Stream fileContent = File.OpenRead(printSettings.ContentFilePath))
            {
                Stream contents = null;
                JobContentStream readStream = null;
                FileStream jobContentModFile = null;

                try
                {
                    // The file is sent unchanged only when there is no complete accounting pair
                    // and neither an FX ticket nor an FX job mode. For example, an
                    // AccountingDetail with AccountingID set but UserID empty, and both FX fields
                    // empty, goes through unchanged. Any single non-empty FX field triggers
                    // processing.
                    if ((printSettings.AccountingDetail == null || 
                        string.IsNullOrEmpty(printSettings.AccountingDetail.AccountingID) ||
                        string.IsNullOrEmpty(printSettings.AccountingDetail.UserID)) && 
                        string.IsNullOrEmpty(printSettings.FXAccessTicket) && string.IsNullOrEmpty(printSettings.FXJobMode))
                    {
                        ClientLogger.Log("Job Accounting Data and FX Job Options are not specified.", JobContentProcessorCategory);
                        contents = fileContent;
                    }
                    else
                    {
                        try
                        {
                            ClientLogger.Log(string.Format("Job Accounting Data or/and FX Job Options was specified for: {0}.", printSettings.ContentFilePath), JobContentProcessorCategory);

                            var jobContentOption = new JobContentOption
                            {
                                InputStream = fileContent,
                                AccountingId = printSettings.AccountingDetail == null ? null : printSettings.AccountingDetail.AccountingID,
                                AccountingUserId = printSettings.AccountingDetail == null ? null : printSettings.AccountingDetail.UserID,
                                FXAccessTicket = printSettings.FXAccessTicket,
                                FXJobMode = printSettings.FXJobMode,
                            };
                            // The processor logger gets an empty category, so its entries are
                            // logged without one.
                            readStream = JobContentStream.Create(jobContentOption, new JobContentProcessorLog(string.Empty));
                            contents = readStream;

                            // Path.ChangeExtension replaces the extension with a random base name
                            // plus ".out". For C:\jobs\doc.prn and the random name ab12cd34.xyz,
                            // the side file is C:\jobs\doc.ab12cd34.out.
                            string jobContentModOutput = Path.ChangeExtension(
                                printSettings.ContentFilePath,
                                string.Format("{0}.out", Path.GetFileNameWithoutExtension(Path.GetRandomFileName())));
                            jobContentModFile = new FileStream(jobContentModOutput, FileMode.Append, FileAccess.Write);

                            ClientLogger.Log(string.Format("Job Accounting Data or/and FX Job Options modified output will be save here: {0}.", 
                                jobContentModOutput), JobContentProcessorCategory);
                            // Each buffer the content stream hands to AfterRead is appended to the
                            // side file.
                            readStream.AfterRead = (buf) =>
                            {
                                try
                                {
                                    jobContentModFile.Write(buf, 0, buf.Length);
                                }
                                catch (Exception ex)
                                {
                                    // Side-file write errors are logged and swallowed, so they do
                                    // not interrupt printing.
                                    ClientLogger.Log(string.Format("AfterRead delegate exception: {0}", ex.ToString()), JobContentProcessorCategory);
                                }
                            };
                        }
                        catch (InvalidDataException ex)
                        {
                            // When the processor rejects the content with InvalidDataException,
                            // the original file stream is printed unmodified.
                            ClientLogger.Log(ex.Message, JobContentProcessorCategory);
                            contents = fileContent;
                        }
                    }

                    switch (printSettings.PrintMode)
                    {
                        case DevicePrintMode.Raw:
                            printResult = PrintToDeviceRAW(ipPrinter, contents, printSettings, out printMode);
                            break;
                        case DevicePrintMode.LPR:
                            printResult = PrintToDeviceLPR(ipPrinter, contents, printSettings, out printMode);
                            break;
                        case DevicePrintMode.IPP:
                            // see if we have a passed IPP attributes file
                            string ippAttrFile = Path.Combine(
                                new FileInfo(printSettings.ContentFilePath).DirectoryName, "jobattributes.bin");

                            // An optional jobattributes.bin next to the content file supplies raw
                            // IPP attributes; when it is absent, null is passed to both attempts.
                            byte[] ippAttr = null;
                            if (File.Exists(ippAttrFile))
                            {
                                ippAttr = File.ReadAllBytes(ippAttrFile);
                            }

                            // first try default IPP path
                            printResult = PrintToDeviceIPP(ipPrinter, contents, printSettings, out printMode, "/ipp", ippAttr);
                            // Any non-OK result from /ipp, including Refused, triggers one more
                            // attempt on /ipp/print, and the second result is returned whatever it
                            // is.
                            if (printResult != PrintDirectError.OK)
                            {
                                // second try standard IPPS path for other vendors
                                ClientLogger.Log(
                                    "Failed to print to device [" + printSettings.IPAddress +
                                    "] via IPPS over path /ipp.  Retrying over path /ipp/print",
                                    "IPPSsPrint");

                                // Rewinds the stream the first attempt consumed, so the retry
                                // sends the content from its start.
                                contents.Position = 0;
                                printResult = PrintToDeviceIPP(ipPrinter, contents, printSettings, out printMode, "/ipp/print", ippAttr);
                            }

                            break;
                        case DevicePrintMode.Auto:
                            printResult = PrintToDeviceLPR(ipPrinter, contents, printSettings, out printMode);
                            // Only Refused from LPR leads to RAW; any other LPR error is returned
                            // as is. The RAW result is logged at Error level together with the
                            // address and document name.
                            if (printResult == PrintDirectError.Refused)
                            {
                                printResult = PrintToDeviceRAW(ipPrinter, contents, printSettings, out printMode);
                                ClientLogger.Log(
                                  $"Failed LPR, retry with Raw port:" +
                                  $"[ip={printSettings.IPAddress}]" +
                                  $"[doc={printSettings.DocumentName}]" +
                                  $"[rawprint={printResult}]",
                                  JobContentProcessorCategory,
                                  ClientLogLevel.Error,
                                  null);
                            }

                            break;
                    }

                    return printResult;
                }
                finally
                {
                    // The original file stream belongs to the using block, so only the processor
                    // stream and the side file are released here. Flush before Close makes sure
                    // buffered side-file bytes reach disk.
                    contents = null;
                    if (readStream != null)
                    {
                        readStream.Dispose();
                        readStream = null;
                    }

                    if (jobContentModFile != null)
                    {
                        jobContentModFile.Flush();
                        jobContentModFile.Close();
                        jobContentModFile.Dispose();
                        jobContentModFile = null;
                    }
                }
            }
        }

        /// <summary>
        /// Streams the content to the RAW socket port: RAWPortNumber when present, else 9100.
        /// </summary>
        private static PrintDirectError PrintToDeviceRAW(PrintDirect ipPrinter, Stream contents, PrintSettings printSettings, out DevicePrintMode mode)
        {
            mode = DevicePrintMode.Raw;
            if (printSettings.RAWPortNumber.HasValue)
            {
                return ipPrinter.StreamContent(contents, printSettings.RAWPortNumber.Value);
            }

            return ipPrinter.StreamContent(contents, RAW_PORT);
        }

        /// <summary>
        /// Builds a fresh IPPBuilder with its own response and error buffers on every call, so the
        /// /ipp and /ipp/print attempts log separate output. Every failure is reported as Refused,
        /// and its detail reaches only the log, from errorBuffer.
        /// </summary>
        private static PrintDirectError PrintToDeviceIPP(PrintDirect ipPrinter, Stream contents, PrintSettings printSettings, out DevicePrintMode mode, string ippServicePath, byte[] ippAttributes)
        {
            mode = DevicePrintMode.IPP;

            IPPBuilder ipp;           
            StringBuilder responseBuffer = new StringBuilder();
            StringBuilder errorBuffer = new StringBuilder();

            ipp = new IPPBuilder(printSettings.IPAddress, responseBuffer, errorBuffer, IPP_SSL_PORT, ippServicePath);
                       
            // A named print needs both UserName and DocumentName. If either is empty, the job is
            // sent anonymously with empty names and DEFAULT_RETRY_WAIT_TIME instead of the
            // printer's connection timeout.
            if (!string.IsNullOrEmpty(printSettings.UserName) && !string.IsNullOrEmpty(printSettings.DocumentName))
            {
                // try as user
                if (ipp.ippsPrint(
                        printSettings.UserName,
                        printSettings.DocumentName,
                        ipPrinter.LprRawIppConnectionTimeoutMilliseconds,
                        contents,
                        ippAttributes))
                {
                    ClientLogger.Log(responseBuffer.ToString(), "IPPSPrint", ClientLogLevel.Information);
                    return PrintDirectError.OK;
                }

                ClientLogger.Log(errorBuffer.ToString(), "IPPSPrint", ClientLogLevel.Information);
                return PrintDirectError.Refused;
            }

            // try as anonymous
            if (ipp.ippsPrint(
                string.Empty,
                string.Empty,
                DEFAULT_RETRY_WAIT_TIME,
                contents,
                ippAttributes))
            {
                ClientLogger.Log(responseBuffer.ToString(), "IPPSsPrint", ClientLogLevel.Information);
                return PrintDirectError.OK;
            }

            ClientLogger.Log(errorBuffer.ToString(), "IPPSsPrint", ClientLogLevel.Information);
            return PrintDirectError.Refused;
        }

        /// <summary>
        /// Sends over LPR with the file size, user, document and queue name from the settings, to
        /// LPRPortNumber when present, else 515.
        /// </summary>
        private static PrintDirectError PrintToDeviceLPR(PrintDirect ipPrinter, Stream contents, PrintSettings printSettings, out DevicePrintMode mode)
        {
            mode = DevicePrintMode.LPR;
            if (printSettings.LPRPortNumber.HasValue)
            {
                return ipPrinter.sendStreamLPR(
                  contents, printSettings.FileSize, printSettings.UserName, printSettings.DocumentName, printSettings.LPRQueueName, printSettings.LPRPortNumber.Value);
            }

            return ipPrinter.sendStreamLPR(
                  contents, printSettings.FileSize, printSettings.UserName, printSettings.DocumentName, printSettings.LPRQueueName, LPR_PORT);
        }

        /// <summary>
        /// Get IP address of print deivice.
        /// </summary>
        /// <param name="virtualPrintDeviceInformation">Virtual print device information object</param>
        /// <returns>IP address.</returns>
        public static string GetIpAddress(VirtualPrintDeviceInformation virtualPrintDeviceInformation)
        {
            // Returns an empty string on any failure rather than throwing.
            var ip = string.Empty;
            try
            {
                // Destination type 0 uses the IPv4 address, or the IPv6 address when IPv4 is
                // empty; any other type uses QueueConnectionString.
                ip = virtualPrintDeviceInformation.PrintDestinationTypeId == 0 ? string.IsNullOrEmpty(virtualPrintDeviceInformation.IPAddressV4) ? virtualPrintDeviceInformation.IPAddressV6 : virtualPrintDeviceInformation.IPAddressV4 : virtualPrintDeviceInformation.QueueConnectionString;
                // The pattern checks only the dotted four-group shape with one to three digits per
                // group. An IPv6 literal or a host name therefore goes through DNS, and the first
                // returned address is used.
                var isIp = Regex.IsMatch(ip, "^(?:[0-9]{1,3}\\.){3}[0-9]{1,3}$");
                if (!isIp)
                {
                    ip = System.Net.Dns.GetHostEntry(ip).AddressList[0].ToString();
                }
            }
            catch (Exception ex)
            {
                // A null address or a DNS failure lands here. The device is serialized to JSON in
                // the log so the failing input can be seen.
                ip = string.Empty;

                ClientLogger.Log(
                    $"GetIpAddress failed:{ex} with device {Newtonsoft.Json.JsonConvert.SerializeObject(virtualPrintDeviceInformation)}",
                    "DirectPrint",
                    ClientLogLevel.Error,
                    null);
            }

            return ip;
        }
    }
}
