/*
 * Decides whether offline mode is switched on by looking up a DNS TXT record with the nslookup
 * command and searching its output for an expected quoted value. IsOfflineModeEnabled is the
 * public entry point. LookupDNSTXTRecord runs the process and returns false on bad input or any
 * error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Obrefen.Cloud.CommonVPClient.Task;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Wrapper class to lookup in DNS TXT records for a given hostname.
    /// </summary>
    public static class DnsQueries
    {
        private const string DNSLOGCATEGORY = "DnsLookup";

        /// <summary>
        /// Wrapper to centralize Offline check. Internally, makes the DNS TXT record check.
        /// </summary>
        public static bool IsOfflineModeEnabled(DnsOfflineSetting dnsOfflineSetting)
        {
            return LookupDNSTXTRecord(
                dnsOfflineSetting.DnsFqdn,
                dnsOfflineSetting.ExpectedValue,
                dnsOfflineSetting.QueryTimeout);
        }

        /// <summary>
        /// Perform DNS TXT record lookup using Windows' utility nslookup.exe
        /// </summary>
        /// <param name="domain">fqdn for DNS lookup.</param>
        /// <param name="expectedTextValue">Expected return value in TXT record.</param>
        /// <param name="timeout">Query timeout.</param>
        /// <returns>Result of lookup performed.</returns>
        private static bool LookupDNSTXTRecord(string domain, string expectedTextValue, int timeout)
        {
            bool result = false;

            try
            {
                // The domain must start with a letter, digit or underscore and contain only those
                // characters, dots and hyphens. It therefore cannot hold spaces or begin with a
                // dash, which nslookup would read as another option.
                if (string.IsNullOrEmpty(domain) || !Regex.IsMatch(domain, "^[A-Za-z0-9_][A-Za-z0-9_.-]*$"))
                {
                    ClientLogger.Log("Offline Mode flag lookup skipped. Invalid domain.", DNSLOGCATEGORY, ClientLogLevel.Error, null);
                    return result;
                }

                Process p = new Process();
                var psi = new ProcessStartInfo("nslookup", $"-q=TXT {domain}");

                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.RedirectStandardOutput = true;

                p.StartInfo = psi;
                p.Start();

                string output;
                using (StreamReader sr = p.StandardOutput)
                {
                    // ReadToEnd blocks until nslookup closes its output, which happens when the
                    // query finishes.
                    output = sr.ReadToEnd();
                }

                // nslookup prints TXT strings in double quotes, so the value is wrapped in quotes
                // and matched as a case-insensitive substring. An expected value of on matches
                // "ON" but not "online".
                string expectedValue = $"\"{expectedTextValue}\"";
                result = output.ToLower().IndexOf(expectedValue.ToLower()) == -1 ? false : true;
            }
            catch (Exception ex)
            {
                // A failure to start nslookup or to read its output is logged and leaves the
                // result false.
                ClientLogger.Log($"Offline Mode flag lookup error. Exception: {ex}", DNSLOGCATEGORY, ClientLogLevel.Error, null);
            }

            return result;
        }
    }
}
