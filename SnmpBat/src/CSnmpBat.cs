using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;

namespace SnmpBat
{
    /// <summary>
    /// main cause of all this strife...
    /// </summary>
    public class CSnmpBat
    {
        public CSnmpBat()
        {
        }

        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                // we need to read the specified input fileName which will tell us where surfing
                // all the packets.
                // read the inputFileName, and populate out packet collections
                StringCollection strCol = new StringCollection();
                strCol.Add("SnmpBat Usage:");
                strCol.Add("/in=commands, these are the actions snmpbat will perform, see examples below");
                strCol.Add("/inputfile=filename, the input filename with commands (in CSV format) to read in.");
                strCol.Add("/out=filename, the csv output filename");
                strCol.Add("/conv=conversion character, to maintain csv commas are converted to ");
                strCol.Add("\t. by default.");
                strCol.Add("/broadcast=true, addresses are broadcast addresses");
                strCol.Add("/timeOut=3, 3 seconds by default");
                strCol.Add("/retries=0, 3 by default");
                strCol.Add("/unicode=false, if true, output file is Unicode.");
                strCol.Add("/rawOids=false, if true, oids are in decimal format 1.3.6 instead of named strings");
                strCol.Add("/oneOidPerLine=true, switches from all oids on a single line to each oid on it's own line, ");
                strCol.Add("\t use this when walking the entire MIB via gettable command");
                strCol.Add("");
                strCol.Add("Examples of command line arguments:");
                strCol.Add(
                    "snmpbat /in=address=203.0.113.1,getCommunityNameString=public,request=getnext,oid=1.3.6.1.2.1");
                strCol.Add(
                    "snmpbat /in=address=203.0.113.1,getCommunityNameString=public,request=getnext,oid=sysDescr");
                strCol.Add("snmpbat /in=address=10.24.85.80," +
                           "User_Name='v3user'," +
                           "Context_Name=''," +
                           "Authentication_Mode='AES128'," +
                           "Authentication_Type='Password'," +
                           "Authentication_Key_Password='11111111'," +
                           "Privacy_Key_Password='11111111'," +
                           "Encryption='SHA1'," +
                           "request=getnext," +
                           "oid=1.3.6.1.2.1");
                strCol.Add("Examples of input file commands:");
                strCol.Add(
                    "address=203.0.113.1,getCommunityNameString=public,request=get,oid=1.3.6.1.2.1.1.1.0,oid=1.3.6.1.2.1.1.2.0");
                strCol.Add("address=203.0.113.1,getCommunityNameString=public,request=getnext,oid=1.3.6.1.2.1.1.1.0");
                strCol.Add("address=203.0.113.1,getCommunityNameString=public,request=gettable,oid=1.3.6.1.2.1.7.5");
                strCol.Add("address=203.0.113.1,getCommunityNameString=public,request=gettable,oid=1.3");
                strCol.Add(
                    "address=203.0.113.1,setCommunityNameString=public,request=set,oid=1.3.6.1.2.1.1.4.0,value=test,type=OctetString");
                strCol.Add(
                    "address=203.0.113.1,setCommunityNameString=public,request=set,oid=1.3.6.1.2.1.1.4.0,value=test,type=OctetString,oid=1.3.6.1.2.1.1.6.0,value=loc,type=OctetString");
                strCol.Add(
                    "address=203.0.113.1,setCommunityNameString=public,request=set,oid=1.3.6.1.2.1.1.4.0,value=test,type=OctetString,oid=1.3.6.1.2.1.1.6.0,value=loc,type=OctetString,oid=1.3.6.1.2.1.43.5.1.1.3.1,value=4,type=Integer");
                strCol.Add("address=10.24.85.80," +
                           "User_Name='v3user'," +
                           "Context_Name=''," +
                           "Authentication_Mode='AES128'," +
                           "Authentication_Type='Password'," +
                           "Authentication_Key_Password='11111111'," +
                           "Privacy_Key_Password='11111111'," +
                           "Encryption='SHA1'," +
                           "request=getnext," +
                           "oid=1.3.6.1.2.1");
                strCol.Add("");
                strCol.Add("For setting unicode strings the printer MIB language must already be set to the language code");
                strCol.Add("check prtGeneralCurrentLocalization=1.3.6.1.2.1.43.5.1.1.2.1");
                strCol.Add("and prtLocalizationLanguage=1.3.6.1.2.1.43.7.1.1.2");
                strCol.Add("then the input string must be a unicode string in hex notation");
                strCol.Add("and finally a language code (that matches the current printer MIB language) must be supplied");
                strCol.Add("for example:");
                strCol.Add("address=203.0.113.1,setCommunityNameString=public,request=set,oid=1.3.6.1.2.1.1.4.0,hexvalue=EF-BE-8A-EF-BE-9F-EF-BE-9C-EF-BD-B0-20-EF-BD-BE-EF-BD-B0-EF-BE-8C-EF-BE-9E-20-4F-4E,language=JA,type=OctetString");
                strCol.Add("");
                strCol.Add("Also some OIDs require a hex string like hrSystemDate in that case leave off the language code:");
                strCol.Add("/in=address=203.0.113.2,setCommunityNameString=private,request=set,oid=1.3.6.1.2.1.25.1.2.0,hexvalue=07-D7-02-10-10-11-21-00-2D-00-00,type=HEXIFIEDSTRING");
                strCol.Add("");
                strCol.Add("Notes:");
                strCol.Add("You can't have multiple lines using the same address.");
                strCol.Add("To send multiple oids in a single packet add multiple oids in one line.");
                strCol.Add("Any table operation command effects all outgoing packets.");
                strCol.Add("All addresses have to be in the same protocol (IP or IPX).");
                strCol.Add("Setting Unicode strings must be in hex format with a language code.");
                strCol.Add("/in= and /inputfile= are mutually exclusive.");
                strCol.Add("No spaces are allowed in the community name strings.");
                strCol.Add("To set a value, specify one of these data types: Bool,ByteString,HexifiedString,Integer,IpAddress,Oid,OctetString,Null,ULong");
                strCol.Add("ErrStat=-1, ErrIndex=-1 indicates no response from remote system.");

                // read in the command line switches
                CCheckArgs argObj = new CCheckArgs();
                // Start index 1 skips args[0]. When parsing fails, the usage text built above is
                // printed and nothing is sent.
                if (!argObj.Init(args, 1, strCol))
                {
                    Console.WriteLine(argObj.Usage());
                    return;
                }

                // if we have the "dump" command line argument, then just read the oid-string database
                // and create an output file. The resulting output file can be used to initialize the
                // so we can quickly add new oid strings or revise existing ones.
                if (argObj.Find("/dump"))
                {
                    // Dump a copy of the Oid-string table to a file as an example
                    COidStringConv converter = new COidStringConv();
                    SortedList oidStringTable = converter.GetOidStringsAsSortedList;
                    using (StreamWriter outFile = new StreamWriter("oid-string.rt"))
                    {
                        foreach (DictionaryEntry de in oidStringTable)
                        {
                            outFile.WriteLine(de.Key + "," + de.Value);
                        }

                        outFile.Close();
                    }
                    return;
                }

                // The Commands Object is used as an intermediate object that is passed to CSnmp.
                // this class is used to hold data that is retrieved from parsing the command line
                Commands argumentsObject = new Commands();

                // input filename and output filename are necessary, so obtain these up here.
                argObj.Find("/out=", "out.csv", ref argumentsObject.OutFileName);

                // if you want to set the conversion string to something else like "."
                argObj.Find("/conv=", ".", ref argumentsObject.ConversionString);

                argObj.Find("/timeOut=", "3", ref argumentsObject.TimeOutString);
                argObj.Find("/retries=", "3", ref argumentsObject.RetriesString);
                argObj.Find("/broadcast=", "false", ref argumentsObject.BroadcastString);
                argObj.Find("/unicode=", "false", ref argumentsObject.UnicodeString);
                argObj.Find("/rawOids=", "false", ref argumentsObject.RawOidsString);
                argObj.Find("/oneOidPerLine=", "false", ref argumentsObject.OneOidPerLine);

                // only one of these needs to be set
                argObj.Find("/inputfile=", ref argumentsObject.InFileName);
                argObj.Find("/in=", ref argumentsObject.SingleAddressString);

                CSnmp processMu = new CSnmp();

                // send along the configuration arguments from the command line
                processMu.CommandsObject = argumentsObject;

                // do the business
                processMu.Execute();

                Console.WriteLine("Done");
            }
            catch (Exception e)
            {
                // Every failure ends up here and is printed to the console. The process still
                // exits normally with no error code.
                Console.WriteLine(e.ToString());
            }
        }
    }
}
