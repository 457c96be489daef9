using System;
using System.Collections.Specialized;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.IO;

using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Hex = Obrefen.Text.Ascii.HexStrings;
using Obrefen.CWW;
using Obrefen.CWW.Discovery;
using Obrefen.Net.Utilities;

namespace SnmpBat
{
    /// <summary>
    /// object for all incoming packets from remote addresses
    /// </summary>
    public class CSnmp
    {
        /// <summary>
        /// Without a ReadCommands call, the input and output device collections on this socket
        /// wrapper are never set. Execute always reaches ReadCommands before sending, so the send
        /// calls see the collections built there.
        /// </summary>
        private Commands m_commandsObject;
        private ISocketCommunication m_sockComm = new SocketComWrapper().SocketComm;
        private CConv m_conv = new CConv();

        // these Sorted Lists are used to sort the incoming packet addresses differently.
        private SortedList m_requestPackets;
        private SortedList m_responsePackets;

        // these bool vars are used to transfer the bool strings to CSnmp for later processing
        // if true these values will not translate to a string but will be displayed as numbers.
        private bool m_rawOids;

        // if true the excel file will be written as unicode output.
        private bool m_unicode;

        /// <summary>
        /// C'tor
        /// </summary>
        public CSnmp()
        {
            // these sorted lists specify sorting, this helps because the systems dont
            // always respond back in the same order they are sent.
            CLexigraphicalSort sorter = new CLexigraphicalSort();
            // Both lists share a single comparer instance, so request and response keys sort under
            // the same ordering.
            m_requestPackets = new SortedList(sorter);
            m_responsePackets = new SortedList(sorter);
        }

        /// <summary>
        /// The main executable workhorse.
        /// </summary>
        public void Execute()
        {
            // This line, the next parse and the two bool parses below all throw FormatException on
            // text that is not "true"/"false" or an integer. Main fills in defaults for each of
            // them, so they are only null when CommandsObject is set by some other caller.
            if (bool.Parse(m_commandsObject.BroadcastString))
            {
                m_sockComm.CommunicationType = COMMUNICATIONTYPE.broadCast;
            }
            else
            {
                m_sockComm.CommunicationType = COMMUNICATIONTYPE.uniCast;
            }
            // The timeout is passed on as a plain integer. The usage text describes it in seconds
            // (default "3").
            m_sockComm.timeOut = int.Parse(m_commandsObject.TimeOutString);
            m_sockComm.retries = int.Parse(m_commandsObject.RetriesString);
            m_unicode = bool.Parse(m_commandsObject.UnicodeString);
            m_rawOids = bool.Parse(m_commandsObject.RawOidsString);

            // The input file takes priority. When both /inputfile= and /in= are given, the /in=
            // text is ignored.
            StringCollection lines = null;
            // if certain things are not set read the input file
            if (m_commandsObject.InFileName != null)
            {
                lines = FileIO.ReadInputFile(m_commandsObject.InFileName);
            }
            // else check to see if we can go for the single address setting
            else if ((m_commandsObject.SingleAddressString != null) && (m_commandsObject.SingleAddressString.Length > 0))
            {
                lines = new StringCollection();
                lines.Add(m_commandsObject.SingleAddressString);
            }
            else
            {
                throw new Exception("Missing input fileName or command line is in incorrect format");
            }

            // could make this a setting later but for now it's constant
            m_sockComm.InterPacketDelay = 10;

            // interpret the lines as commands
            if (ReadCommands(lines) == Obrefen.Infra.PDUTYPE.snmpGetTableV1)
            {
                m_sockComm.SnmpGetTable();
            }
            else
            {
                m_sockComm.SnmpGet();
            }

            // transpose as CSV friendly lines
            lines = AnalyzeToCSV();

            // write the transposed results
            WriteResults(lines);
        }

        /// <summary>
        /// Writes output files according to user preferences.
        ///
        /// Based on the OneOidPerLine and unicode settings.
        /// </summary>
        /// <param name="lines">lines of results data</param>
        public void WriteResults(StringCollection lines)
        {
            // Oid-per-line mode reformats the output lines
            if (m_commandsObject.OneOidPerLine != null)
            {
                // When oneOidPerLine is "true", each field of every result line becomes its own
                // output line. The address and error fields are split apart too. For example,
                // "a,b,c," becomes "a", "b", "c", "". The trailing comma leaves an empty entry.
                if (bool.Parse(m_commandsObject.OneOidPerLine))
                {
                    StringCollection newlines = new StringCollection();

                    foreach (string line in lines)
                    {
                        string[] items = line.Split(new char[] { ',' });

                        // We use AddRange since Insert just takes one string.
                        newlines.AddRange(items);
                    }

                    lines = newlines;
                }
            }

            // write the transposed results
            FileIO.WriteResults(lines, m_commandsObject.OutFileName, bool.Parse(m_commandsObject.UnicodeString));
        }

        /// <summary>
        /// CommandsObject read/write property
        /// </summary>
        public Commands CommandsObject
        {
            set { m_commandsObject = value; }
            get { return m_commandsObject; }
        }

        /// <summary>
        /// reads the comma delimited command lines in order to populate the snmp packets and
        ///  setup for exchange.
        /// </summary>
        /// <param name="lines">collection of file input lines</param>
        public PDUTYPE ReadCommands(StringCollection lines)
        {
            PDUTYPE returnType = PDUTYPE.SnmpGet;
            // Fresh collections are created on every call, so responses from an earlier run can
            // never leak into this one.
            m_sockComm.InputDevCollection = DeviceCollection.DeviceCollectionFactory();
            m_sockComm.OutputDevCollection = DeviceCollection.DeviceCollectionFactory();
            CCheckArgs argObj = new CCheckArgs();

            foreach (string line in lines)
            {
                // first find and create the appropriate Request packets
                // and set the appropriate objects
                argObj.Init(line.Split(new char[] { ',' }), 0, null);

                // look for address
                string address = null;
                if (!argObj.Find("ADDRESS=", ref address))
                {
                    Console.WriteLine("Unable to find address= on line '" + line + "'");
                    continue;
                }

                // The first line for an address wins and later duplicates are dropped. The output
                // holds only one row per address.
                if (m_sockComm.InputDevCollection.Find(address))
                {
                    Console.WriteLine("Skipping duplicate address=" + address);
                    continue;
                }

                // Add the address so that we can later know which remote address
                // sent the reponse packet we got back. ( This will Append the
                // address to serverPackets and add the server packet obj to the m_serverPackets
                // collection. This collection is iterated during the actual send loop and
                // the response address is marked by the ip address field of the recvFrom of
                // the BaseCom.recieve function)

                m_sockComm.AddressType = ADDRESSTYPE.ipv4;

                // gather v3 snmp params if specified in command string
                IOidCollection oidObj = GetSnmpV3Info(argObj);
                // GetSnmpV3Info returns null both when there is no User_Name and when any other v3
                // field is missing. A partial v3 line therefore silently falls back to v1 and then
                // needs a community name.
                if (oidObj == null)
                {
                    // Create an object for all the oids from the remote address

                    // This is a v1 device, make an oid collection that is v1
                    oidObj = OidCollection.OidCollectionFactory();
                    oidObj.SnmpVersion = SNMPVERSION.snmpV1;
                    m_sockComm.AddressType = ADDRESSTYPE.ipv4;
                    if (!AddressUtil.IsIpAddressValid(address))
                    {
                        m_sockComm.AddressType = ADDRESSTYPE.ipx;
                    }

                    string communityName = null;
                    // get or set community name
                    if (argObj.Find("GETCOMMUNITYNAMESTRING=", ref communityName))
                    {
                        oidObj.CommunityName = communityName;
                    }
                    else if (argObj.Find("SETCOMMUNITYNAMESTRING=", ref communityName))
                    {
                        oidObj.SetCommunityName = communityName;
                    }
                    else
                    {
                        throw new Exception("Unable to find get or set community name string");
                    }
                }

                // GET, GETNEXT, GETTABLE, or SET?
                string requestType = null;
                // Matching is case-sensitive. "GET" or "Get" will throw in the default case below.
                if (!argObj.Find("REQUEST=", ref requestType))
                {
                    // default to getnext if not supplied.
                    requestType = "getnext";
                }

                switch (requestType)
                {
                    case "get":
                        oidObj.RequestType = PDUTYPE.SnmpGet;
                        break;
                    case "getnext":
                        oidObj.RequestType = PDUTYPE.SnmpGetNext;
                        break;
                    case "gettable":
                        oidObj.RequestType = PDUTYPE.snmpGetTableV1;
                        returnType = PDUTYPE.snmpGetTableV1;
                        break;
                    case "set":
                        oidObj.RequestType = PDUTYPE.SnmpSet;
                        returnType = PDUTYPE.SnmpSet;
                        break;
                    default:
                        throw new Exception("invalid request type, not get, getnext, gettable, walk, or set. Request=" +
                                            requestType);
                }

                // now find the multiple oids associated with a particular address and try to build a set of
                // indeces for this.
                string strOidString = null;

                // findIter walks the OID= entries. oidIter and valueIter walk VALUE= and TYPE=
                // independently, so the nth OID pairs with the nth VALUE and the nth TYPE by
                // position only.
                int findIter = 0;
                int oidIter = 0;
                int valueIter = 0;

                string valueString = null;
                while (argObj.FindNext(findIter++, "OID=", ref strOidString))
                {
                    // convert to decimal string always
                    string strOidDec = m_conv.ConvertOidStringToDottedDecimal(strOidString);

                    if (oidObj.RequestType == PDUTYPE.SnmpSet)
                    {
                        // find the value - either as octets or as hex
                        if (argObj.Find("HEXVALUE="))
                        {
                            string valueHex = string.Empty;
                            byte[] byteArray = null;

                            if (argObj.Find("HEXVALUE=", ref valueHex))
                            {
                                string codePage = "1252";     // Win-1252
                                // When CODEPAGE= is present but not an integer, byteArray stays
                                // null and null is added as the value. The "1252" initial value is
                                // only a fallback in case Find leaves the ref unchanged.
                                if (argObj.Find("CODEPAGE=", ref codePage))
                                {
                                    int cp;
                                    if (int.TryParse(codePage, out cp))
                                    {
                                        byteArray = Localization.DecodeWithCodePageToByteArray(valueHex, cp);
                                    }
                                }
                                else
                                {
                                    byteArray = Hex.StrToHex2(valueHex);
                                }

                                oidObj.Add(strOidDec, (int)SNMPVALUE.hexifiedString, byteArray);
                            }
                        }
                        else
                        {
                            // try values
                            string value = null;
                            // If an OID has no matching VALUE=, it is added with no value at all.
                            // The counters still advance only on success, so later OIDs can shift
                            // onto other VALUE entries.
                            if (argObj.FindNext(oidIter++, "VALUE=", ref value))
                            {
                                // A missing TYPE= leaves valueString unchanged, so the type from
                                // the previous OID is reused.
                                argObj.FindNext(valueIter++, "TYPE=", ref valueString);
                                SNMPVALUE valueType = CConv.SnmpValueType(valueString);
                                object objValue = CConv.StringToSnmpValueType(value, valueType);
                                oidObj.Add(strOidDec, (int)valueType, objValue);
                            }
                        }
                    }
                    else // get/getnext
                    {
                        // get and getnext carry no values. INVALID with null marks the varbind as
                        // empty.
                        oidObj.Add(strOidDec, (int)SNMPVALUE.snmpNull, null);
                    }
                }

                m_sockComm.InputDevCollection.Add(address, oidObj);
            }

            return returnType;
        }

        /// <summary>
        /// transposes the array version into csv format suitable for file output.
        /// </summary>
        /// <returns></returns>
        public StringCollection AnalyzeToCSV()
        {
            StringCollection lines = new StringCollection();

            try
            {
                Console.WriteLine("Processing results into CSV format");
                StringBuilder line = new StringBuilder();

                char[] seperator = { '-' };
                for (int i = 0; i < m_sockComm.InputDevCollection.Count; i++)
                {
                    line.Length = 0;
                    string address = m_sockComm.InputDevCollection.get_Key(i);
                    IOidCollection workerobject = m_sockComm.InputDevCollection[address];
                    // The address and community name are written as given, so a comma in either
                    // would shift the CSV columns.
                    line.Append(address + ",");

                    // display the community name used (get or set)
                    if (workerobject.RequestType == PDUTYPE.SnmpSet)
                    {
                        line.Append(workerobject.SetCommunityName + ",");
                    }
                    else
                    {
                        line.Append(workerobject.CommunityName + ",");
                    }

                    // if no response from address indicate error
                    if (!m_sockComm.OutputDevCollection.Find(address))
                    {
                        line.Append("ErrStat=-1,");
                        line.Append("ErrIndex=-1,");
                    }
                    else
                    {
                        IOidCollection obj = m_sockComm.OutputDevCollection[address];
                        line.Append("ErrStat=" + obj.SnmpErrorStatOrNonRepeaters + ",");
                        line.Append("ErrIndex=" + obj.SnmpErrorIndexOrMaxRepetitions + ",");
                        line.Append(workerobject.RequestType + ",");
                        for (int j = 0; j < obj.Count; j++)
                        {
                            try
                            {
                                string strOidNames = obj.get_Key(j);

                                if (m_rawOids)
                                {
                                    // use the decimal numbers as strings
                                    line.Append(strOidNames + ",");
                                }
                                else
                                {
                                    // try to convert decimal numbers to names, if the name isn't found,
                                    // the decimal numbers in the strOidNames var are used.
                                    line.Append(m_conv.ConvertOidDec2OidName(strOidNames) + ",");
                                }

                                // get the value of the return packet; octet strings come back as hex text ("41-42")
                                int dataType = (int)SNMPVALUE.hexifiedString;
                                object oidValue = obj.GetItem(j, ref dataType);

                                // test OidValue = is null and boundary conditions of snmpdataayte

                                // is null or not added always then show as a possible indicator of error
                                // that we dont have a value for this oid
                                if ((dataType == (int)SNMPVALUE.snmpNull) || (oidValue == null))
                                {
                                    line.Append("<<Null>>,");
                                }
                                else if (dataType == (int)(SNMPVALUE.hexifiedString))
                                {
                                    string resultString = "";

                                    // test if the output is hex-string-ish
                                    if (Hex.AnyNonAsciiInHexString((string)oidValue, seperator))
                                    {
                                        // non-printable, so print both hex and ascii forms
                                        resultString = oidValue + ":";
                                    }

                                    resultString += Hex.HexStrToAsciiStr((string)oidValue, '-');

                                    // turn the octet string into string output... again since we cant
                                    // reuse string delimiters for commas we use the conversion string as a
                                    // replacement.
                                    resultString =
                                        resultString.Replace(",", m_commandsObject.ConversionString);

                                    // convert CRLF to easy-to-read codes
                                    resultString = CConv.RemoveCRLFs(resultString);

                                    line.Append(resultString + ",");
                                }
                                else
                                {
                                    // This assert only runs in Debug builds. Infra.Snmp reports
                                    // device errors in ErrStat/ErrIndex, not as value types, so
                                    // every value here is one of the SNMPVALUE types.
                                    Debug.Assert(dataType <= (int)(SNMPVALUE.TimeTicks));
                                    line.Append(oidValue + ",");
                                }
                            }
                            catch (ArgumentException e)
                            {
                                if (address != null)
                                {
                                    Console.WriteLine("address=" + address + "\n" + e);
                                }
                                else
                                {
                                    Console.WriteLine(e);
                                }
                            }
                        }
                    }
                    lines.Add(line.ToString());
                }

                return lines;
            }
            catch (IOException e)
            {
                Debug.Assert(false, e.ToString());
                return lines;
            }
            catch (ArgumentException e)
            {
                Debug.Assert(false, e.ToString());
                return lines;
            }
        }

        /// <summary>
        /// reads the optional v3 info from user, create and initializes the v3 settings
        /// </summary>
        /// <param name="argObj"></param>
        /// <returns></returns>
        private IOidCollection GetSnmpV3Info(CCheckArgs argObj)
        {
            // user name needs to be specified, default as nothing in case null
            // was specified for user name in EA.  A null for user name indicates
            // not specified
            string user_name = GetArg(argObj, "User_Name");
            if (user_name == null)
            {
                return null;
            }

            string context_name = GetArg(argObj, "Context_Name");
            if (context_name == null)
            {
                Console.WriteLine("Did not find SNMPv3 Context_Name information");
                return null;
            }

            string authentication_mode = GetArg(argObj, "Authentication_Mode");
            if (authentication_mode == null)
            {
                Console.WriteLine("Did not find SNMPv3 Authentication_Mode");
                return null;
            }

            bool isPasswordAuthentication = false;
            string authentication_type = GetArg(argObj, "Authentication_Type");
            if (authentication_type == null)
            {
                Console.WriteLine("Did not find SNMPv3 Authentication_Type");
                return null;
            }
            else
            {
                // password or MD5
                if (authentication_type.ToLower().StartsWith("p"))
                {
                    isPasswordAuthentication = true;
                }
            }

            string authentication_key_password = GetArg(argObj, "Authentication_Key_Password");
            if (authentication_key_password == null)
            {
                Console.WriteLine("Did not find SNMPv3 Authentication_Key_Password");
                return null;
            }

            string privacy_key_password = GetArg(argObj, "Privacy_Key_Password");
            if (privacy_key_password == null)
            {
                Console.WriteLine("Did not find SNMPv3 Privacy_Key_Password");
                return null;
            }

            string encryption = GetArg(argObj, "Encryption");
            if (encryption == null)
            {
                Console.WriteLine("Did not find SNMPv3 Encryption");
                return null;
            }

            // create snmp info from info IDs found
            SnmpV3Wrapper v3 = new SnmpV3Wrapper();
            IOidCollection oidV3Obj = v3.InitV3Settings(context_name, user_name, isPasswordAuthentication, encryption,
                                                        authentication_mode, authentication_key_password,
                                                        privacy_key_password);

            return oidV3Obj;
        }

        /// <summary>
        /// Common definition for grabbing an argument string, instead
        /// of repeating this 50 times in the answer file parsing, we
        /// consolidate the code for finding and removing quote marks
        /// and the equal sign from the returned string.
        /// </summary>
        /// <param name="argObj"></param>
        /// <param name="arg"></param>
        /// <returns>finds argument string if found in argObj otherwise returns null</returns>
        public static string GetArg(CCheckArgs argObj, string arg)
        {
            string value = null;
            // The key is passed without "=", so the value Find returns can start with '=', for
            // example "='v3user'" for User_Name='v3user'. The two steps below strip "=" and then
            // the quotes, which gives "v3user".
            if (!argObj.Find(arg, ref value))
            {
                return null;
            }

            // truncate string if starts with an = since MIBs
            // allow = in middle of a value string MIB, but ONLY
            // for MIBs.

            // remove starting [=
            value = RemoveStartingEqual(value);

            // remove enclosing quotes
            value = RemoveEnclosingQuote(value);

            return value;
        }

        /// <summary>
        /// truncate starting [=
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveStartingEqual(string input)
        {
            // A null or empty value becomes "", never null. Callers rely on this to tell "present
            // but empty" (which continues) apart from "absent" (null).
            if (String.IsNullOrEmpty(input))
                return "";

            if (input.StartsWith("="))
            {
                input = input.Substring(1, input.Length - 1);
            }

            return input;
        }

        /// <summary>
        /// Removes create quotes from string
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveEnclosingQuote(string input)
        {
            if (String.IsNullOrEmpty(input))
                return "";

            // Each quote is stripped independently. "'abc" becomes "abc", and a lone "'" becomes
            // "".
            if (input.StartsWith("'"))
            {
                input = input.Substring(1, input.Length - 1);
            }

            if (input.EndsWith("'"))
            {
                input = input.Substring(0, input.Length - 1);
            }

            return input;
        }
    }
}
