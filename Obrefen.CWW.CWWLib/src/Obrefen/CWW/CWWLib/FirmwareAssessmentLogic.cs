using System;
using System.Linq;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Class to compare the firmware from REM service and device firmware for AltaLink, Versalink, Workcentre and Colorqube
    /// </summary>
    public class FirmwareAssessmentLogic
    {
        /// <summary>
        /// Method to check if the firmware is same or if Device firmware is greater
        /// </summary>
        /// <param name="deviceFirmware"></param>
        /// <param name="latestFirmware"></param>
        /// <param name="modelFamily"></param>
        /// <returns></returns>
        public bool FirmwareAssessmentCheck(string deviceFirmware, string latestFirmware, FirmwareAssessmentModelFamily modelFamily)
        {
            // Logs both versions before any parsing so that a later format failure can be matched
            // to the strings that caused it.
            ErrorLog.getInstance().logInfo(string.Format("Checking Firmware Assessment status with Device Firmware {0}, Firmware from REM service {1}", deviceFirmware, latestFirmware));

            // An exact string match counts as compliant without parsing, so identical versions in
            // any format never reach the index-based checks below.
            if (deviceFirmware.Equals(latestFirmware))
                return true;

            var deviceFirmwareSplit = deviceFirmware.Split('.');
            var remFirmwareSplit = latestFirmware.Split('.');
            switch (modelFamily)
            {
                case FirmwareAssessmentModelFamily.AltaLink:
                case FirmwareAssessmentModelFamily.WorkCentre:
                case FirmwareAssessmentModelFamily.ColorQube:
                    // Segments are compared in the order field 0, last character of field 2, first
                    // three digits of field 3, first two digits of field 2. A higher device value
                    // at any level returns compliant, and a lower one falls through to false.
                    if (Convert.ToInt32(deviceFirmwareSplit[0]) == Convert.ToInt32(remFirmwareSplit[0]))
                    {
                        // Only the final character of field 2 is compared here. On .NET Framework,
                        // Convert.ToInt32(char) returns the character code and not the digit
                        // value, but digit codes keep digit order, so the comparison still ranks
                        // correctly.
                        if (Convert.ToInt32(deviceFirmwareSplit[2].Last()) == Convert.ToInt32(remFirmwareSplit[2].Last()))
                        {
                            // Needs at least three characters in field 3 and at least four
                            // dot-separated fields. Shorter input throws, and the caller logs the
                            // exception and aborts the whole run.
                            if (Convert.ToInt32(deviceFirmwareSplit[3].Substring(0, 3)) == Convert.ToInt32(remFirmwareSplit[3].Substring(0, 3)))
                            {
                                // Reached only when the earlier segments are equal. If the two
                                // leading digits of field 2 are lower on the device, the result
                                // is non-compliant.
                                if (Convert.ToInt32(deviceFirmwareSplit[2].Substring(0, 2)) >= Convert.ToInt32(remFirmwareSplit[2].Substring(0, 2)))
                                {
                                    return true;
                                }
                            }
                            else if (Convert.ToInt32(deviceFirmwareSplit[3].Substring(0, 3)) > Convert.ToInt32(remFirmwareSplit[3].Substring(0, 3)))
                            {
                                return true;
                            }

                        }
                        else if (Convert.ToInt32(deviceFirmwareSplit[2].Last()) > Convert.ToInt32(remFirmwareSplit[2].Last()))
                        {
                            return true;
                        }
                    }
                    else if (Convert.ToInt32(deviceFirmwareSplit[0]) > Convert.ToInt32(remFirmwareSplit[0]))
                    {
                        return true;
                    }
                    break;
                case FirmwareAssessmentModelFamily.VersaLink:
                    // The first character of field 1 (its code value) decides the VersaLink
                    // comparison before the decimal tail is compared.
                    if (Convert.ToInt32(deviceFirmwareSplit[1].First()) == Convert.ToInt32(remFirmwareSplit[1].First()))
                    {
                        // Drops the first four characters and the last one, then compares the rest
                        // as an invariant-culture decimal. For example, "xxx.12.34y" becomes
                        // 12.34. A non-numeric middle throws FormatException.
                        if (Convert.ToDecimal(deviceFirmware.Substring(4, deviceFirmware.Length - 5), System.Globalization.CultureInfo.InvariantCulture) >= Convert.ToDecimal(latestFirmware.Substring(4, latestFirmware.Length - 5), System.Globalization.CultureInfo.InvariantCulture))
                        {
                            return true;
                        }
                    }
                    else if (Convert.ToInt32(deviceFirmwareSplit[1].First()) > Convert.ToInt32(remFirmwareSplit[1].First()))
                    {
                        return true;
                    }
                    break;
            }
            // Also reached for any model family that has no case above.
            return false;
        }
    }
}
