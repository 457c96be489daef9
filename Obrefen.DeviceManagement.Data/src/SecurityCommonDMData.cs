using System;

namespace Obrefen.DeviceManagement.Data
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// This class provides the common User data request functionality common for web and SNMP.
    /// </summary>
    public class SecurityCommonDMData
    {
        /// <summary>
        /// Data types applicable for the request
        /// </summary>
        public enum ObjectDataType
        {
            Integer = 0,
            String = 1,
            Boolean = 2,
            Guid = 3,
            PasswordString = 4,
            FileStoreString = 5,
            EmailString = 6,
            URLString = 7,
            CSVString = 8,
            UserString = 9,
            IpAddress = 10,
            StringAndPlus = 11,
            IntergetWithPipe = 12,
            GuidWithPipe = 13,
            DateTime = 14,
            MACAddress = 15,
            SessionID=16,
            IPAddressOrDNS = 17
        }

        /// <summary>
        /// Check and validate Request data
        /// </summary>
        /// <param name="data">Data</param>
        /// <param name="type">Type</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(string data, ObjectDataType type)
        {
            // Types without a case (Integer, Guid, IpAddress, DateTime) leave false and so always
            // throw.
            bool retValue = false;
            switch (type)
            {
                case ObjectDataType.String:    retValue = Regex.IsMatch(data, @"^[a-zA-Z0-9 \-_.]+$"); break;
                // Accepts only "true" or "false" in any letter case, with surrounding whitespace
                // allowed.
                case ObjectDataType.Boolean: bool booldata; retValue = bool.TryParse(data,out booldata); break;
                case ObjectDataType.PasswordString: retValue = Regex.IsMatch(data, @"^[a-zA-Z0-9@#%]+$"); break;
                case ObjectDataType.FileStoreString: retValue = Regex.IsMatch(data, @"^[a-zA-Z0-9\/:.?=&_]+$"); break;
                case ObjectDataType.EmailString: retValue = Regex.IsMatch(data, @"^(?(\"")(\"".+?(?<!\\)\""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase); break;
                case ObjectDataType.URLString: retValue = Regex.IsMatch(data, @"^http(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])?(:[0-9]*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)?$"); break;
                case ObjectDataType.CSVString: retValue = Regex.IsMatch(data, @"^[a-zA-Z0-9,]+$"); break;
                case ObjectDataType.UserString:
                    {
                        if (data.Contains(@"\"))
                        {
                            string[] splits = data.Split(new char[] { '\\' });
                            if (splits.Length == 2)
                            {
                                retValue = Regex.IsMatch(splits[0], @"^[a-zA-Z][a-zA-Z0-9.-]+$");
                                if (retValue)
                                {
                                    retValue = Regex.IsMatch(splits[1], @"^[a-zA-Z0-9 ]+$");
                                }
                            }
                        }
                        else
                        {
                            retValue = Regex.IsMatch(data, @"^[a-zA-Z0-9]+$");
                        }
                    }
                
                    break;
                case ObjectDataType.StringAndPlus : retValue = Regex.IsMatch(data, @"^[a-zA-Z0-9+]+$"); break;
                case ObjectDataType.IntergetWithPipe :
                    {
                        // Every pipe-separated element must parse. An empty element, as in "1||2",
                        // fails.
                        string [] inputIntArray= data.Split(new char[]{'|'});
                        foreach (string element in inputIntArray)
                        {
                            int intOut;
                            retValue = int.TryParse(element, out intOut);
                            if (!retValue)
                                break;
                        }
                    } 
                     break;
                case ObjectDataType.GuidWithPipe:
                    {
                        string[] inputGuidArray = data.Split(new char[] { '|' });
                        foreach (string element in inputGuidArray)
                        {
                            Guid guidOut;
                            retValue = Guid.TryParse(element, out guidOut);
                            if (!retValue)
                                break;
                        }
                    } 
                    break;
                case ObjectDataType.MACAddress:
                    {
                        // Six uppercase hex pairs joined by dashes. Lowercase letters and colons
                        // are rejected.
                        Regex r = new Regex("^[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}-[0-9A-F]{2}$");
                        retValue = r.IsMatch(data);
                    }
                    break;
                // Exactly 24 characters of lowercase letters or digits.
                case ObjectDataType.SessionID : retValue = System.Text.RegularExpressions.Regex.IsMatch(data, @"^[a-z0-9]{24}$"); break;
                case ObjectDataType.IPAddressOrDNS:
                    {
                        retValue = ValidateIPorDSNAddress(data);
                    } 
                    break;
            }

            // A failed check throws rather than returning false, so callers only ever see true.
            // The message includes the rejected input.
            if (!retValue)
                throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", data ));
            return retValue;
        }

        private static bool ValidateIPorDSNAddress(string IPAdressorDNSName)
        {
            bool retValue = true;
            System.Net.IPAddress ipAddress;
            bool isIpAddress = System.Net.IPAddress.TryParse(IPAdressorDNSName, out ipAddress);
            string IPadress = IPAdressorDNSName.Replace(".","");
            try
            {
                //Check if the Adress has only digits or contains DNS name 
                Int64.Parse(IPadress);
                // Digits and dots only: valid only as an IP address of four parts, so a plain
                // number or a short form such as 1.2.3 is rejected.
                return isIpAddress && IPAdressorDNSName.Split('.').Length == 4;
            }
            catch(FormatException )
            {
                retValue = false;        
            }
            catch (OverflowException )
            {
                retValue = false;
            }

            // DNS resolution runs only on the non-numeric path. The result is true when the name
            // resolves to at least one address.
            if (!retValue && IPadress!="")
            {
                try
                {
                    // A host that resolves to no addresses is rejected.
                    System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(IPAdressorDNSName).AddressList;
                    retValue = addressList.Length > 0;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    retValue = false;
                }
                catch(ArgumentNullException)
                {
                    retValue = false;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Validate DM data request
        /// </summary>
        /// <param name="guidData">Output Data</param>
        /// <param name="data">Input Data</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(out Guid guidData, string data)
        {
            if (Guid.TryParse(data, out guidData))
                return true;

           throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}",data ));
        }

        /// <summary>
        /// Validate DM data request
        /// </summary>
        /// <param name="intData">Output Data</param>
        /// <param name="data">Input Data</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(out int intData, string data)
        {
            if (int.TryParse(data, out intData))
                return true;

           throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", data ));
        }

        /// <summary>
        /// Validate DM data request
        /// </summary>
        /// <param name="doubleData">Output Data</param>
        /// <param name="data">Input Data</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(out double doubleData, string data)
        {
            // Copies the installed UI culture's number format but forces "." as the decimal
            // separator. The group separator still follows that culture.
            System.Globalization.NumberFormatInfo numberFormat = (System.Globalization.NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            numberFormat.NumberDecimalSeparator = ".";
            System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Number;

            if (double.TryParse(data,styles,numberFormat, out doubleData))
                return true;

           throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", data));
        }

        /// <summary>
        /// Validate DM data request
        /// </summary>
        /// <param name="boolData">Output Data</param>
        /// <param name="data">Input Data</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(out bool boolData, string data)
        {
            if (bool.TryParse(data, out boolData))
                return true;

           throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", data));
        }

        /// <summary>
        /// Validate DM data request
        /// </summary>
        /// <param name="dtData">Output Data</param>
        /// <param name="data">Input Data</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(out DateTime dtData, string data)
        {
            // Parses with the current culture, so the same text can give a different date on
            // servers with different culture settings.
            if (DateTime.TryParse(data, out dtData))
                return true;

            throw new ArgumentException(string.Format("Attempt to input untrusted data - {0}", data));
        }

        /// <summary>
        /// Validate DM data request
        /// </summary>
        /// <param name="strData">Output Data</param>
        /// <param name="data">Input Data</param>
        /// <returns>Bool</returns>
        public static bool ValidateRequestDMData(out string strData, object data)
        {
            // Never rejects input. Null becomes the empty string.
            strData = Convert.ToString(data);
            return true;
        }

        public static void FormatString(out string formatedString, string actualFormat,
            bool validateSQL = true,params string [] args)
        {
            string strCurrentString = actualFormat;
            object[] argList = args;
            // validateSQL is unused: args are inserted verbatim with no escaping. If the format
            // has more placeholders than args, this throws FormatException.
            formatedString = string.Format(strCurrentString, argList);
        }
    }
}
