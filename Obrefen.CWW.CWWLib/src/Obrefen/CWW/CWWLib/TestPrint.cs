using System;
using System.Text;
using Microsoft.Win32;
using System.Collections;
using Obrefen.CWW.Discovery;
using XrxDisc=Obrefen.CWW.Discovery;
using Obrefen.CWW.AssemblyLoader;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// This class builds the device test page in PostScript, PCL5, PCL XL or text, and sends it
	/// directly to the printer or through a shared queue.
	/// </summary>
	public class TestPrint : Base
	{

		public enum CommonPDL
		{
			PS,
			PCL5,
			PCL6,
			Text
		}

		// String constants used for reading in the correct postscript document
		private const string COLON_CHAR = ":";
		/// <summary>
		/// Braces that PostScript needs are doubled because this string goes through string.Format.
		/// {0} to {8} are label/value lines, {9} is the job name, {10} is the product and {11} is
		/// the model.
		/// </summary>
		private const string PS_TEMPLATE_DELUXE =
			"%!PS-Adobe-2.0 \n" +
			" /Helvetica findfont dup length dict begin {{1 index /FID ne {{def}}" +
			" {{pop pop}} ifelse}} forall /Encoding ISOLatin1Encoding def" +
			" currentdict end /Helvetica-ISOLatin1 exch definefont pop" +
			"\t/Helvetica-Bold findfont dup length dict begin" +
			" {{1 index /FID ne {{def}} {{pop pop}} ifelse}} forall" +
			" /Encoding ISOLatin1Encoding def currentdict end" +
			" /Helvetica-Bold-ISOLatin1 exch definefont pop" +
			"\t/inch {{72 mul}} def " +
			"/x_ban_loc 0.75 inch def " +
			"/y_ban_loc 6.75 inch def " +
			"/width_ban 7.0 inch def " +
			"/height_ban 2.25 inch def " +
			"/ban_line y_ban_loc def " +
			"/ban_new_line {{/ban_line ban_line 15 sub def x_ban_loc 15 add ban_line moveto}} def " +
			"newpath x_ban_loc y_ban_loc moveto " +
			"x_ban_loc width_ban add y_ban_loc lineto " +
			"x_ban_loc width_ban add y_ban_loc height_ban sub lineto " +
			"x_ban_loc y_ban_loc height_ban sub lineto closepath 1 setgray fill " +
			"newpath x_ban_loc y_ban_loc moveto x_ban_loc width_ban add y_ban_loc lineto " +
			"x_ban_loc width_ban add y_ban_loc height_ban sub lineto " +
			"x_ban_loc y_ban_loc height_ban sub lineto closepath " +
			"2 setlinewidth 0 setgray stroke " +
			"ban_new_line " +
			"{0} " +
			"{1} " +
			"{2} " +
			"{3} " +
			"{4} " +
			"{5} " +
			"{6} " +
			"{7} " +
			"{8} " +

			"/Helvetica-ISOLatin1 findfont 20 scalefont setfont currentdict " +
			"306 570 moveto ({9}) dup stringwidth pop 2 div neg 0 rmoveto show " +

			"/Helvetica-ISOLatin1 findfont 40 scalefont setfont currentdict " +
			"306 620 moveto ({10}) dup stringwidth pop 2 div neg 0 rmoveto show " +

			"/Helvetica-ISOLatin1 findfont 20 scalefont setfont currentdict " +
			"54  520 moveto\t({11})show " +

			"showpage \u0004";

		/// <summary>
		/// This is the same layout as PS_TEMPLATE_DELUXE without the IPX line, so every later
		/// placeholder is shifted down by one.
		/// </summary>
		private const string PS_TEMPLATE_DELUXE_XDA =
			"%!PS-Adobe-2.0 \n" +
			" /Helvetica findfont dup length dict begin {{1 index /FID ne {{def}}" +
			" {{pop pop}} ifelse}} forall /Encoding ISOLatin1Encoding def" +
			" currentdict end /Helvetica-ISOLatin1 exch definefont pop" +
			"\t/Helvetica-Bold findfont dup length dict begin" +
			" {{1 index /FID ne {{def}} {{pop pop}} ifelse}} forall" +
			" /Encoding ISOLatin1Encoding def currentdict end" +
			" /Helvetica-Bold-ISOLatin1 exch definefont pop" +
			"\t/inch {{72 mul}} def " +
			"/x_ban_loc 0.75 inch def " +
			"/y_ban_loc 6.75 inch def " +
			"/width_ban 7.0 inch def " +
			"/height_ban 5.00 inch def " +
			"/ban_line y_ban_loc def " +
			"/ban_new_line {{/ban_line ban_line 15 sub def x_ban_loc 15 add ban_line moveto}} def " +
			"newpath x_ban_loc y_ban_loc moveto " +
			"x_ban_loc width_ban add y_ban_loc lineto " +
			"x_ban_loc width_ban add y_ban_loc height_ban sub lineto " +
			"x_ban_loc y_ban_loc height_ban sub lineto closepath 1 setgray fill " +
			"newpath x_ban_loc y_ban_loc moveto x_ban_loc width_ban add y_ban_loc lineto " +
			"x_ban_loc width_ban add y_ban_loc height_ban sub lineto " +
			"x_ban_loc y_ban_loc height_ban sub lineto closepath " +
			"2 setlinewidth 0 setgray stroke " +
			"ban_new_line " +
			"{0} " +
			"{1} " +
			"{2} " +
			"{3} " +
			"{4} " +
			"{5} " +
			"{6} " +
			"{7} " +

			"/Helvetica-ISOLatin1 findfont 20 scalefont setfont currentdict " +
			"306 570 moveto ({8}) dup stringwidth pop 2 div neg 0 rmoveto show " +

			"/Helvetica-ISOLatin1 findfont 40 scalefont setfont currentdict " +
			"306 620 moveto ({9}) dup stringwidth pop 2 div neg 0 rmoveto show " +

			"/Helvetica-ISOLatin1 findfont 20 scalefont setfont currentdict " +
			"54  520 moveto\t({10})show " +

			"showpage \u0004";// Xmit a ^d char to close the file.

		/// <summary>
		/// This is the width of a PostScript value line before formatLabelValue wraps it onto
		/// another line.
		/// </summary>
		private const int MAX_VALUE_LENGTH = 70;
		private bool _dsc = false;
		private string postscriptLabelFont="Helvetica-Bold-ISOLatin1";
		private string postscriptValueFont="Helvetica-ISOLatin1";


		[Obsolete("Don't use TestPrint(); use TestPrint( GlobalSettings GS ) instead")]
		public TestPrint()
		{
		}

		public TestPrint(IGlobalSettings GS)
			:base(GS)
		{
		}

		public bool isDsc
		{
			get
			{
				return _dsc;
			}

			set
			{
				_dsc = value;
			}
		}


		public bool directTestPrint(int intPrinterID, string productName, string strUser, string strJobName, string requestedLangID)
		{

			bool ret = false;

			// Create a new db object and get the device record from the database table
			DeviceDB deviceDB=new DeviceDB(GS.Dsn);

			using (System.Data.IDataReader dReader=deviceDB.getDeviceByPrinterID(intPrinterID))
			{
				if (dReader.Read())
				{

					PrinterType deviceType=(PrinterType)getDBInt32(dReader,"p_type");
					// Local and non-network printers have no IP address to send raw data to, so no
					// job is attempted and false is returned.
					if ((deviceType==PrinterType.LocalPrinter) || (deviceType==PrinterType.NonNetwork))
						return false;

					// The caller passes a resource key, not a title. It is replaced by its
					// localized text before it is used as both the page heading and the spooler
					// job name.
					strJobName = LangObject.getString(requestedLangID, strJobName);

					byte [] supportedPDLBuffer = GenerateTestPrintForSupportPDL(dReader, productName, strJobName, requestedLangID);

					Obrefen.DotNetLib.Print.PrintDirect myPrint = new Obrefen.DotNetLib.Print.PrintDirect();

					// The result is whatever PrintStringDirect reports. When the reader returns no
					// row, nothing is sent and false is returned.
					ret=myPrint.PrintStringDirect(getDBString(dReader,"p_ipAddress"),
						supportedPDLBuffer, 
						strUser, 
						strJobName);

				}
			}

			return ret;
		}



		private byte[] GenerateTestPrintForSupportPDL(System.Data.IDataReader dReader, string productName, string strJobName, string langID)
		{
			byte[] ret;

			//The order of checks is PS then PCL6 then PCL5 then Text for this printer family; added back in Text so we don't just Unicode encode and print it.
			CommonPDL supportedPDL=getSupportedPDL(dReader);
			// The branches below follow the priority already chosen by getSupportedPDL, so each
			// format is only reached when the device reported it or nothing better.
			if (supportedPDL == CommonPDL.PS)
			{
				// Japanese PostScript is built separately because it needs the RKSJ CID fonts and
				// code page 932 bytes. The ASCII path below would turn every non-ASCII character
				// into '?'.
				if (langID.Equals("ja"))
				{
					ret = generateTestPrintJAPS(dReader,productName,strJobName,langID);
				}
				else
				{
					string sPostscript =  generateTestPrintPS(dReader,productName,strJobName,langID);
					// ASCII is enough here because convertPSChars has already rewritten characters
					// 144 to 255 as octal escapes. Characters above 255 are still dropped to '?'
					// by this encoding.
					ret = System.Text.Encoding.ASCII.GetBytes(sPostscript);
				}
			}
			else if (supportedPDL == CommonPDL.PCL6)
			{
				ret = generateTestPrintPCL6(dReader,productName,strJobName,langID);
			}
			else if (supportedPDL == CommonPDL.PCL5)
			{
				string pcl5TestPrint = generateTestPrintPCL5(dReader,productName,strJobName,langID);
				System.Text.Encoding encoding;
				// PCL5 bytes must match the symbol set chosen in generateTestPrintPCL5: code page
				// 932 goes with (8K for Japanese, and ISO-8859-1 goes with (0N for everything
				// else.
				if (langID.Equals("ja"))
				   encoding = System.Text.Encoding.GetEncoding(932);
				else
				   encoding = System.Text.Encoding.GetEncoding("ISO-8859-1");
				ret = encoding.GetBytes(pcl5TestPrint);
			}
			else
			{
				string strTestPrint;
				string pODS = getDBString(dReader,"p_sysObjectID");
				// Both the exact OID and the OID followed by a dot are tested, so a different
				// enterprise number that only starts with the same digits does not match.
				if ((pODS.StartsWith("1.3.6.1.4.1.20998.")) || (pODS.Equals("1.3.6.1.4.1.20998")))
				{
					strTestPrint = generateHoneywellTestPrintText();
				}
				else
				{
					strTestPrint = generateTestPrintText(dReader,productName,strJobName,langID);
				}
				// Plain text pages are encoded in code page 850. Characters it cannot map come out
				// as replacements rather than throwing.
				System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(850);
				ret = encoding.GetBytes(strTestPrint);
			}

			return ret;
		}


		/// <summary>
		/// This method will submit a test print to the Queue that is being passed in
		/// </summary>
		/// <param name="queueID">The Queue ID that maps in the database where we will submit the job to</param>
		/// <param name="printerID">The Printer ID of the device the test print is generated for</param>
		/// <param name="langID">The 2 character Language ID in english format - en, de, fr etc</param>
		public bool queueTestPrint(int queueID, int printerID, string productName, string langID)
		{

			// Create a new queue database object and then get the queue and computer info from the table for the current queue ID
			QueueDB queueDB=new QueueDB(GS.Dsn);
			// This sets LangID on the base object for the whole instance, not just for this call.
			LangID = langID;

			// Use the data reader for the IPAddress and the queueShare to send the job to the port
			using (System.Data.IDataReader dReader=queueDB.getQueueAndComputerInfoByQueueID(queueID))
			{
				if (dReader.Read())
				{
					string queueToSubmitTo = "";
					// Create a new instance of the print queue
					Obrefen.DotNetLib.Print.PrintQueue QueueMonitor72 = new Obrefen.DotNetLib.Print.PrintQueue();
					DeviceDB myDeviceDB = new DeviceDB(GS.Dsn);
					TShoot myTshoot = new TShoot(GS);
					myTshoot.LangObject = this.LangObject;
					Device myDevice = new Device(GS);
					using(System.Data.IDataReader dReader1=myDeviceDB.getDeviceByPrinterID(printerID))
					{
						if (dReader1.Read())
						{
							// This builds a UNC share path, for example c_Name "SRV1" and share
							// "LAB" give \\SRV1\LAB. The computer and share come from the queue
							// reader, while the device data comes from dReader1.
							queueToSubmitTo=string.Format(@"\\{0}\{1}",getDBString(dReader,"c_Name"),getDBString(dReader,"q_shareName"));

							PrinterType deviceType=(PrinterType)getDBInt32(dReader1,"p_type");

							// The queue path always uses the fixed test page title key. Unlike
							// directTestPrint, the caller does not choose the title.
							string jobName = LangObject.getString(langID, "SDE_PRINT_TEST_PAGE");

							byte[] supportedPDLBuffer = GenerateTestPrintForSupportPDL(dReader1, productName, jobName, langID);							

							Obrefen.DotNetLib.Print.PrintErrorType rc = QueueMonitor72.PrintDataViaQueue(queueToSubmitTo,supportedPDLBuffer);

							// Any return code other than MPError_NONE, and a missing queue or
							// device row, all end in the false below.
							if (rc == Obrefen.DotNetLib.Print.PrintErrorType.MPError_NONE)
							{
								return true;
							}				
						}
					}
				}
			}
			return false;
		}


		/// <summary>
		/// This queries the device live through discovery and returns the best page format. PS is
		/// the fallback when there is no IP or IPX address, or when discovery returns no entry for
		/// the printer.
		/// </summary>
		public CommonPDL getSupportedPDL(System.Data.IDataReader dReader)
		{

			CommonPDL commonPDL = CommonPDL.PS;

			System.Collections.Hashtable list = new Hashtable();
			int iPrinterID = getDBInt32(dReader,"p_printerID");
			string piAdd = getDBString(dReader,"p_ipAddress");
			string piXAdd = getDBString(dReader,"p_ipxAddress");
			string pMac = getDBString(dReader,"p_macAddress");
			String pType = getDBString ( dReader, "p_sysObjectID" );

			if ((  ( piAdd == null ) || ( piAdd.Length == 0 ) ) &&
				(  ( piXAdd == null ) || ( piXAdd.Length == 0 ) ))
				return commonPDL;

			XrxDisc.DiscoveryInfo discInfo = new DiscoveryInfo();

			discInfo.PrinterID = iPrinterID;
			discInfo.IPAddress = piAdd;
			discInfo.IPXAddress = piXAdd;
			discInfo.MACAddr = pMac;
			discInfo.SysObjID = pType;

			ArrayList infoList = new ArrayList();

			infoList.Add(discInfo);
			// The discovery call takes and returns results keyed by printer ID, so the same key is
			// used when reading the list back.
			list.Add(iPrinterID, infoList);

			long plevel = 536870912;
			CXrxDeviceInfo deviceInfo = Common.getDeviceInfo(GS);
			deviceInfo.GetDeviceInfo(ref list, plevel);
			// Cleanup runs straight after the query. Nothing after this line uses deviceInfo.
			deviceInfo.Cleanup();
			infoList = (ArrayList)list[iPrinterID];
			PrinterInterpreterTable prInterpTable;
			bool isPS=false;
			bool isPCL5=false;
			bool isPCL6=false;
			if (infoList == null) return commonPDL;
			else
			{
				for (int j = 0; j < infoList.Count; j++)
					switch (infoList[j].GetType().Name)
					{
						case "DiscoveryInfo":
							DiscoveryInfo info = (DiscoveryInfo)infoList[j];
							// Reaching the device only downgrades the default to Text. The
							// interpreter flags below raise it again if any PDL is reported.
							if (info.Status == CTalriraDevStatus.Stat_OkResponse) commonPDL = CommonPDL.Text;
							break;
						case "PrinterInterpreterTable":
							prInterpTable = (PrinterInterpreterTable)infoList[j];
							foreach (PrinterInterpreterEntry prPriterInterpEntry in prInterpTable.printerInterpreterEntries)
							{
								if (prPriterInterpEntry.prtInterpreterLangFamily==ePrtInterpreterLangFamily.postscript ||
									prPriterInterpEntry.prtInterpreterLangFamily==ePrtInterpreterLangFamily.postScriptLevel2 )
									isPS=true;
								if(prPriterInterpEntry.prtInterpreterDescription!=null)
								{
									if(prPriterInterpEntry.prtInterpreterLangFamily==ePrtInterpreterLangFamily.pcl ||
										(prPriterInterpEntry.prtInterpreterDescription.IndexOf("PCL")>-1))
									{
										// Any "6" in a PCL description counts as PCL XL, for
										// example "PCL 6". Every other PCL entry counts as PCL5.
										if(prPriterInterpEntry.prtInterpreterDescription.IndexOf("6")>-1)
											isPCL6=true;
										else
											isPCL5=true;
									}
								}
								// An explicit pclXL family sets the PCL6 flag even when the
								// description is null.
								if (prPriterInterpEntry.prtInterpreterLangFamily == ePrtInterpreterLangFamily.pclXL)
								{
									isPCL6 = true;
								}
							}
							break;
					}
				//This order matters. they favor PS, then PCL6, then PCL5
				if (isPS)
					commonPDL=CommonPDL.PS;
				else if (isPCL6)
					commonPDL=CommonPDL.PCL6;
				else if (isPCL5)
					commonPDL=CommonPDL.PCL5;
				// The result is PS when the loop found PostScript, then PCL6, then PCL5. It is
				// Text when the device answered with no known interpreter. It is PS when the
				// device did not answer.
				return commonPDL;
			}
		}

		//// <summary>
		/// This method is intended to find any characters that postscript can't handle
		/// as input.  The translation converts the ASCII character code to it's octal
		/// representation and prepends this code with a backslash.
		/// </summary>
		/// <param name="inString"></param>
		/// <returns></returns>
		private static string convertPSChars(string inString)
		{
			// The conversion will need to be done to all character codes from 144 to 255 for the labels
			char[] array = inString.ToCharArray();
			StringBuilder builder = new StringBuilder();
			byte intValue;
			foreach (char currentChar in array)
			{
				try
				{
					// Convert.ToByte throws OverflowException for chars above 255, so those pass
					// through unescaped. The upper bound check below can never fail.
					intValue = System.Convert.ToByte(currentChar);
					if (intValue >= 144 &&
						!(intValue > 255))
					{
						builder.Append(("\\"));
	
						// For example 'é' (233) becomes \351, which PostScript decodes as octal
						// 351 and ISOLatin1Encoding then draws.
						builder.Append(System.Convert.ToString(intValue,8)); // 8 is the octal base for doing the conversion
					}
					else
					{
						builder.Append(currentChar);
					}
				}
				catch (System.FormatException)
				{
					builder.Append(currentChar);
				}
				catch (System.OverflowException)
				{
					builder.Append(currentChar);
				}
				catch (System.ArgumentException)
				{
					builder.Append(currentChar);
				}			
			}
			return builder.ToString();	
		}

		/// <summary>
		/// This returns one PostScript fragment per printed line, each ending in ban_new_line. The
		/// label is localized from enumName.
		/// </summary>
		private string formatLabelValue(string langID, string enumName, string val)
		{
			// Replace the '\' with '\\' so postscript can understand the char on the testprint
			val = val.Replace("\\", "\\\\");

			// First check whether we have a long string that exceeds the max value length
			string format = "/{0} findfont 10 scalefont setfont ({1}: ) show " + 
				"/{2} findfont 10 scalefont setfont({3}) show ban_new_line \n";

			string formatNoColon = "/{0} findfont 10 scalefont setfont ({1}  ) show " + 
				"/{2} findfont 10 scalefont setfont({3}) show ban_new_line \n";

			// Values shorter than 70 characters print on one line with "label: ". Empty values
			// still print the label.
			if (val.Length < MAX_VALUE_LENGTH)
				return string.Format(format,postscriptLabelFont,LangObject.getString(langID,enumName),postscriptValueFont,val);

			System.Text.StringBuilder ret = new StringBuilder();
			int lineCount = 1;
			int readLen;
			string labelString= LangObject.getString(langID,enumName);
			// Longer values are cut into 70-character chunks. For example, 150 characters give
			// lines of 70, 70 and 10. Only the first chunk carries the label. Later chunks are
			// indented by spaces as long as the label text, and the colon is replaced by a space.
			while (val.Length > 0)
			{
				if (val.Length > MAX_VALUE_LENGTH)
					readLen = MAX_VALUE_LENGTH;
				else
					readLen = val.Length;

				string currentVal = val.Substring(0,readLen);
				if (val.Length > readLen)
					val = val.Substring(readLen);
				else
					val = "";

				if (lineCount ==1)
					ret.AppendFormat(format,postscriptLabelFont,labelString,postscriptValueFont,currentVal);
				else
					ret.AppendFormat(formatNoColon,postscriptLabelFont,string.Empty.PadRight(labelString.Length),postscriptValueFont,currentVal);

				lineCount++;
			}

			return ret.ToString();
		}

		/// <summary>
		/// PostScript for a Japanese based US Version of CWW will return Japanese from the loc 
		/// file but we require Roman characters in our PS file that postscript can interpret.
		/// This method is to override the roman chars with the print job name after the 
		/// user has entered the name in Language specific characters.
		/// </summary>
		/// <returns>An enormous big string as a postscript job</returns>
		private string GenerateJapanesePSJob(System.Data.IDataReader dReader, string strProductName, string strJobName, string langID)
		{
			System.Text.StringBuilder postScriptJob=new System.Text.StringBuilder();
			postScriptJob.AppendFormat(
				"%!PS-Adobe-2.0 \n" +
				" /inch {{72 mul}} def " +
				"/x_ban_loc 0.75 inch def " +
				"/y_ban_loc 6.00 inch def " +
				"/width_ban 7.0 inch def " +
				"/height_ban 5.50 inch def " +
				"/ban_line y_ban_loc def " +
				"/ban_new_line {{/ban_line ban_line 20 sub def x_ban_loc 15 add ban_line moveto}} def \n" +
				"/GothicBBB-Medium-RKSJ-H findfont 20 scalefont setfont x_ban_loc 15 add y_ban_loc moveto \n" +
				"({0}) show ban_new_line \n" +
				"({1}) show ban_new_line \n" +
				"({2}) show ban_new_line \n",strProductName,strJobName,getDBStringEmpty(dReader,"p_model"));

			// These fields stay set on the instance, so later formatLabelValue calls on this same
			// object also use the Japanese fonts.
			postscriptLabelFont="GothicBBB-Medium-RKSJ-H";
			postscriptValueFont="Ryumin-Light-RKSJ-H";

			// The fonts must be switched before these calls, because formatLabelValue reads the
			// font fields.
			postScriptJob.Append(formatLabelValue(langID, "SDE_SYSTEM_NAME", getDBStringEmpty(dReader,"p_printerName")));
			postScriptJob.Append(formatLabelValue(langID, "SDE_DNS_NAME", getDBStringEmpty(dReader,"p_dnsName")));
			postScriptJob.Append(formatLabelValue(langID, "SDE_MAC_ADDRESS", getDBStringEmpty(dReader,"p_macAddress")));
			postScriptJob.Append(formatLabelValue(langID, "SDE_IP_ADDRESS", getDBStringEmpty(dReader,"p_ipAddress")));
			// The IPX row is left out when isDsc is set. This matches the XDA template and the
			// PCL6 label arrays.
			if (!_dsc)
				postScriptJob.Append(formatLabelValue(langID, "SDE_IPX_ADDRESS", Common.getIPXAddressString(getDBString(dReader,"p_ipxNetwork"),getDBString(dReader,"p_ipxAddress"))));
			postScriptJob.Append(formatLabelValue(langID, "SDE_LOCATION", getDBStringEmpty(dReader,"p_location")));
			postScriptJob.Append(formatLabelValue(langID, "SDE_SYSTEM_CONTACT", getDBStringEmpty(dReader,"p_sysContact")));
			postScriptJob.Append(formatLabelValue(langID, "SDE_FIRMWARE_LEVEL", getDBStringEmpty(dReader,"p_firmware")));
			postScriptJob.Append(formatLabelValue(langID, "SDE_SERIAL_NUMBER", getDBStringEmpty(dReader,"p_serialNumber")));
			postScriptJob.Append(" showpage ");

			return postScriptJob.ToString();
		}

		/// <summary>
		/// This should always return a non-null string
		/// </summary>
		/// <param name="dReader"></param>
		/// <returns></returns>
		public byte[] generateTestPrintJAPS(System.Data.IDataReader dReader, string productName, string jobName, string langID)
		{
			// When the CWWPro check fails, the caller's product name is replaced with the fixed
			// product title.
			if (!CWWPro)
			{
				productName = "Obrefen CentreWare(R) Web";
			}

			string strPs = GenerateJapanesePSJob(dReader,productName,jobName,langID);

			System.Text.Encoding encoding;
			encoding = System.Text.Encoding.GetEncoding(932);
			byte[] ps = encoding.GetBytes(strPs);

			return ps;
		}

		/// <summary>
		/// This should always return a non null string
		/// </summary>
		/// <param name="dReader"></param>
		/// <returns></returns>
		public string generateTestPrintPS(System.Data.IDataReader dReader,string productName, string jobName,string langID)
		{			
			string psDoc = "";

			// The two templates differ in argument count. The DELUXE template takes 12 arguments
			// including IPX. XDA takes 11 and has a taller box. The placeholder numbers in the
			// chosen template must match the argument order below.
			if (!_dsc)
				{				
					psDoc = string.Format(
						PS_TEMPLATE_DELUXE,
						formatLabelValue(langID, "SDE_SYSTEM_NAME", getDBStringEmpty(dReader,"p_printerName")), // 0
						formatLabelValue(langID, "SDE_DNS_NAME", getDBStringEmpty(dReader,"p_dnsName")), // 1
						formatLabelValue(langID, "SDE_MAC_ADDRESS", getDBStringEmpty(dReader,"p_macAddress")), // 2
						formatLabelValue(langID, "SDE_IP_ADDRESS", getDBStringEmpty(dReader,"p_ipAddress")), // 3
						formatLabelValue(langID, "SDE_IPX_ADDRESS", Common.getIPXAddressString(getDBStringEmpty(dReader,"p_ipxNetwork"),getDBStringEmpty(dReader,"p_ipxAddress"))), // 4
						formatLabelValue(langID, "SDE_LOCATION", getDBStringEmpty(dReader,"p_location")), // 5
						formatLabelValue(langID, "SDE_SYSTEM_CONTACT", getDBStringEmpty(dReader,"p_sysContact")), // 6
						formatLabelValue(langID, "SDE_FIRMWARE_LEVEL", getDBStringEmpty(dReader,"p_firmware")), // 7
						formatLabelValue(langID, "SDE_SERIAL_NUMBER", getDBStringEmpty(dReader,"p_serialNumber")), // 8
						jobName, // 9
						productName, // 10 
						getDBStringEmpty(dReader,"p_model").Replace(@"\",@"\\"));		// 11
				}
				else
				{				
					psDoc = string.Format(
						PS_TEMPLATE_DELUXE_XDA,
						formatLabelValue(langID, "SDE_SYSTEM_NAME", getDBStringEmpty(dReader,"p_printerName")), // 0
						formatLabelValue(langID, "SDE_DNS_NAME", getDBStringEmpty(dReader,"p_dnsName")), // 1
						formatLabelValue(langID, "SDE_MAC_ADDRESS", getDBStringEmpty(dReader,"p_macAddress")), // 2
						formatLabelValue(langID, "SDE_IP_ADDRESS", getDBStringEmpty(dReader,"p_ipAddress")), // 3
						formatLabelValue(langID, "SDE_LOCATION", getDBStringEmpty(dReader,"p_location")), // 4
						formatLabelValue(langID, "SDE_SYSTEM_CONTACT", getDBStringEmpty(dReader,"p_sysContact")), // 5
						formatLabelValue(langID, "SDE_FIRMWARE_LEVEL", getDBStringEmpty(dReader,"p_firmware")), // 6
						formatLabelValue(langID, "SDE_SERIAL_NUMBER", getDBStringEmpty(dReader,"p_serialNumber")), // 7
						jobName, // 8
						productName, // 9 
						getDBStringEmpty(dReader,"p_model").Replace(@"\",@"\\")); // 10
				}

			// Escaping runs after Format, so label text and device values are both covered.
			psDoc=convertPSChars(psDoc);		

			return psDoc;
		}

		/// <summary>
		/// This method is just for generating printers that can accept plain text.  The English text
		/// is still postscript defined in the Localization xml files but we just put in a hack to
		/// parse out the postscript commands and render the text.  
		/// Thin Brick family printers
		/// </summary>
		/// <param name="dReader"></param>
		/// <returns></returns>
		public string generateTestPrintText(System.Data.IDataReader dReader, string productName, string jobName, string langID)
		{
			System.Text.StringBuilder postScriptJob=new System.Text.StringBuilder();
			// The ten leading line breaks push the text down the page before the first line.
			for (int count = 0; count < 10; count++)
				postScriptJob.Append("\n\r");
			// A null key prints the value alone, which is how the product and job titles are
			// written without a label.
			postScriptJob.Append(formatLabelValueNoPS(langID,null, productName));
			postScriptJob.Append(formatLabelValueNoPS(langID,null, jobName));
			postScriptJob.Append("\n\r");
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_PRINTER_MODEL", getDBString(dReader,"p_model")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_SYSTEM_NAME", getDBStringEmpty(dReader,"p_printerName")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_DNS_NAME", getDBStringEmpty(dReader,"p_dnsName")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_MAC_ADDRESS", getDBStringEmpty(dReader,"p_macAddress")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_IP_ADDRESS", getDBStringEmpty(dReader,"p_ipAddress")));
			if (!_dsc)
				postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_IPX_ADDRESS", Common.getIPXAddressString(getDBString(dReader,"p_ipxNetwork"),getDBString(dReader,"p_ipxAddress"))));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_LOCATION", getDBStringEmpty(dReader,"p_location")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_SYSTEM_CONTACT", getDBStringEmpty(dReader,"p_sysContact")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_FIRMWARE_LEVEL", getDBStringEmpty(dReader,"p_firmware")));
			postScriptJob.Append(formatLabelValueNoPS(langID, "SDE_SERIAL_NUMBER", getDBStringEmpty(dReader,"p_serialNumber")));

			return postScriptJob.ToString();
		}

		/// <summary>
		/// Generates a printer command job that prints the device's name and IP address.
		/// </summary>
		/// <returns></returns>
		public string generateHoneywellTestPrintText()
		{
			System.Text.StringBuilder postScriptJob=new System.Text.StringBuilder();
			// These are printer commands, not PostScript. The printer fills in its own name and IP
			// address, so no database values are used.
			postScriptJob.Append("PP 10,10\n\r");
			postScriptJob.Append("DIR 1\n\r");
			postScriptJob.Append("AN 4\n\r");
			postScriptJob.Append("FT \"Univers\",9\n\r");
			postScriptJob.Append("SETUP GET \"PS_NAME\",A$\n\r");
			postScriptJob.Append("SETUP GET \"NETWORK,IP ADDRESS\",B$\n\r");
			postScriptJob.Append("PRTXT A$+\" \"+B$\n\r");
			postScriptJob.Append("PF");
			
			return postScriptJob.ToString();
		}

		/// <summary>
		/// This method will generate a PCL5 based command file that can be submitted to the printer so the test print can 
		/// come out.
		/// </summary>
		/// <returns>A string full of PCL5 job description language that can be printed</returns>
		public string generateTestPrintPCL5(System.Data.IDataReader dReader, string productName, string jobName,string langID)
		{
			System.Text.StringBuilder printBuffer = new StringBuilder();
			char escChar = (char)27;
			// UEL followed by ESC E resets the printer before the job and again after it, so a
			// previous or following job cannot inherit this symbol set.
			string pjl = escChar + "%-12345X";
			string reset = escChar + "E";
			printBuffer.Append(pjl+reset);

			// symbolSet==Undefined;numberedSet==IBM-US;currencySymbol==Dollar;decimalSymbol==Period;thousandsSeparator=Comma
			if(langID.Equals("ja"))
			{
				printBuffer.Append(escChar+"(8K");
			}
			else
			{
				printBuffer.Append(escChar+"(0N");
			}
			printBuffer.Append(generateTestPrintText(dReader,productName,jobName,langID));
			printBuffer.Append(reset+pjl);

			return printBuffer.ToString();
		}

		enum PCL6_FontSize
		{
			SuperLargeTitle,
			LargeTitle,
			MediumTitle,
			RegularText
		}

		/// This method could be easily extended to allow users to pass in the fix points of the default fonts
		/// they would like to use in the test print such as TypeWrter or a Serif font or something to that effect
		/// I am hardcoding what I think is the most sensible choice which is Courier/CourierNew bold for the printer
		/// families we print to that consume PCL6

		private void mapFontSizeToUserUnits(PCL6_FontSize fontSize, out byte fontUserUnits_MostSignificantByte, out byte fontUserUnits_LeastSignificantByte)
		{
			// Each size is a 16-bit value split into high and low bytes. SuperLargeTitle is
			// 1*256+84 = 340, and the others are 205, 190 and 80.
			switch (fontSize)
			{
				case PCL6_FontSize.SuperLargeTitle:
					fontUserUnits_MostSignificantByte = (byte)1;
					fontUserUnits_LeastSignificantByte = (byte)84;
					break;
				case PCL6_FontSize.LargeTitle:
					fontUserUnits_MostSignificantByte = (byte)0;
					fontUserUnits_LeastSignificantByte = (byte)205;
					break;
				case PCL6_FontSize.MediumTitle:
					fontUserUnits_MostSignificantByte = (byte)0;
					fontUserUnits_LeastSignificantByte = (byte)190;
					break;
				case PCL6_FontSize.RegularText:
				default:
					fontUserUnits_MostSignificantByte = (byte)0;
					fontUserUnits_LeastSignificantByte = (byte)80;
					break;
			}
		}
		private byte mapFontSizeToSpaceBetweenCharacters(PCL6_FontSize fontSize)
		{
			byte theByte;
			switch (fontSize)
			{
				case PCL6_FontSize.SuperLargeTitle:
					theByte = (byte)180;
					break;
				case PCL6_FontSize.LargeTitle:
					theByte = (byte)120;
					break;
				case PCL6_FontSize.MediumTitle:
					theByte = (byte)110;
					break;
				case PCL6_FontSize.RegularText:
				default:
					// default is 100 8/100ths of a character per inch for FontSize 10 but that is
					// only for microspace compatible PCL6 printers let's just change this value to
					// match the RegularText of the PCL5
					theByte = (byte)48;
					break;
			}
			return theByte;
		}
		private byte[] changeFontAndSymbolSetPCL6(PCL6_FontSize fontSize,string langID)
		{
			// font name "Courier" followed by the char size and symbol set attributes
			byte[] changeFont = new byte[] {0xC8 , 0xC1 , 0x10 , 0x00 , 0x43 , 0x6F , 0x75 , 0x72 , 0x69 , 0x65 , 0x72 , 0x20 , 0x20 , 0x20 , 0x20 , 0x20 , 0x20 , 0x20 , 0x20 , 0x20 , 0xF8 , 0xA8 , 0xC1 , 0x64 , 0x00 , 0xF8 , 0xA6 , 0xC1 , 0x0E , 0x00 , 0xF8, 0xAA , 0x6F};
			byte mostSigifFontSizeUnits, leastSigifFontSizeUnits;

			mapFontSizeToUserUnits(fontSize,out mostSigifFontSizeUnits, out leastSigifFontSizeUnits);

			// fontSize=80 or font selection goes in byte 23 and 24 of fontChange
			changeFont[24] = mostSigifFontSizeUnits;
			changeFont[23] = leastSigifFontSizeUnits;

			if(langID.Equals("ja"))
			{
				// For Japanese, the symbol set bytes at 28 and 29 are overwritten in the same
				// low-byte-first order.
				changeFont[29] = (byte)0x01;
				changeFont[28] = (byte)0x0B;

			}

			return changeFont;
		}
		/// <summary>
		/// ushort is like a short but unsigned...moving an unsigned short into a byte preserves some bit information
		/// if we think we have larger bits than 8 wrapping around would mean we would shove some large bits around
		/// the 8-16 mark into the low 8 bits 
		/// </summary>
		/// <param name="dataArray"></param>
		/// <param name="indexIntoArray">position of the least significant byte, the most significant byte follows it</param>
		/// <param name="replacementData"></param>
		
		private void replacebytesWithShortInArray(ref byte[] dataArray, int indexIntoArray, short replacementData)
		{
			// The value is written little-endian into two consecutive slots. For example, 3000
			// (0x0BB8) writes 0xB8 at the index and 0x0B at the next one. The array must have room
			// at index+1.
			short tempShortOperand;
			int leastSignificantByte = indexIntoArray;
			int mostSignificantByte = indexIntoArray+1;
			
			// these operations do an implicit little->big 2bytes to 1 conversion bit-masking is not clear
			// so check your byte order before you think this looks wrong
			tempShortOperand = (short)(((ushort)replacementData & (ushort)0x00FF));
			byte theLowByte  = (byte)tempShortOperand;
			dataArray[leastSignificantByte] = theLowByte;
			tempShortOperand = (short)(((ushort)replacementData & (ushort)0xFF00));
			byte theHighByte = (byte)(((ushort)tempShortOperand)>>8);
			dataArray[mostSignificantByte] = theHighByte;
		}

		/// <summary>
		///  Added method to concatenate byte array justified my monster nested for loop in for 3 pound bag testprint
		/// </summary>
		private void addArrayToMemoryStream(ref System.IO.MemoryStream memStream, byte[] arrayToAdd)
		{
			memStream.Write(arrayToAdd, 0, arrayToAdd.Length);
		}

		/// <summary>
		/// Moves the cursor on the page to coordinates X,Y
		/// </summary>
		/// <param name="cursorX"></param>
		/// <param name="cursorY"></param>
		/// <returns></returns>
		private byte[] setCursorPCL6(short cursorX, short cursorY)
		{
			byte[] temparray = new byte[] {0xD3 , 0xD5 , 0x02 , 0xB8 , 0x0B , 0xF8 , 0x4C , 0x6B};
			// bytes 1 and 2 hold the X coordinate, low byte first
			replacebytesWithShortInArray(ref temparray,1, cursorX);
			// bytes 3 and 4 hold the Y coordinate, low byte first
			replacebytesWithShortInArray(ref temparray,3, cursorY);
			return temparray;
		}
		private byte[] getPCL6TextBeginning(short textToWriteLength)
		{
			byte[] temparray = new byte[] {0xC8 , 0xC1 , 0x14 , 0x00};
			// add the length of the text to the message
			replacebytesWithShortInArray(ref temparray,2, textToWriteLength);
			return temparray;
		}
		
		private byte[] writeTextPCL6(string textToWriteBeforeEncoding,PCL6_FontSize fontSize,string langID)
		{
			byte[] scsPSDataLength;
			byte[] scsPrintData = new byte[] {0xf8 , 0xab , 0xC8 , 0xC1}; // The text attribute, then the header of the character spacing data
			byte[] scsEndOfMessage = new byte[] {0xf8 , 0xaf , 0xa8};
			byte[] result;
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			string inputText =textToWriteBeforeEncoding;

			// Japanese text is encoded in code page 932 to match the Japanese symbol set. Other
			// languages keep one byte per char. The header length counts encoded bytes.
			byte[] textBytes;
			if (langID.Equals("ja"))
				textBytes = System.Text.Encoding.GetEncoding(932).GetBytes(inputText);
			else
			{
				textBytes = new byte[inputText.Length];
				for (int i = 0; i < inputText.Length; i++)
					textBytes[i] = (byte)inputText[i];
			}
			addArrayToMemoryStream(ref ms, getPCL6TextBeginning((short)textBytes.Length));

			addArrayToMemoryStream(ref ms, textBytes);
			addArrayToMemoryStream(ref ms, scsPrintData);
			// The spacing block length equals the text length, one spacing byte per text byte, so
			// the two counts must stay equal.
			scsPSDataLength = new byte[2];
			replacebytesWithShortInArray(ref scsPSDataLength, 0, (short)textBytes.Length);

			addArrayToMemoryStream(ref ms, scsPSDataLength);

			// we want to insert a byte buffer of spaces between each printable char to help the text when it is wider
			// or larger fonts are used
			byte spaceCharacter=mapFontSizeToSpaceBetweenCharacters(fontSize);
			for(int charCounter=0;charCounter<textBytes.Length;charCounter++)
			{
				ms.WriteByte((byte)spaceCharacter);
			}

			addArrayToMemoryStream(ref ms, scsEndOfMessage);

			result=ms.ToArray();

			return result;
		}

		private bool isFirmwareLevelLabel(string deviceInfoLabel, string langID)
		{
			// The comparison includes the trailing colon because the labels array stores "label:"
			// text.
			if(deviceInfoLabel == LangObject.getString(langID, "SDE_FIRMWARE_LEVEL")+":")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		private void incrementYCursorForLine(ref short Y_cursor)
		{
			// Every call moves down 100 user units, which is one printed line in the loop below.
			Y_cursor = (short)(Y_cursor+100);
		}

		/// <summary>
		/// Simple method to map an enum like "DEVICE_PROPERTIES" to something like "Device Properties:"
		/// </summary>
		/// <param name="langID"></param>
		/// <returns></returns>
		private void GetDeviceInformationLabels(ref string[] deviceInformationLabels, string langID)
		{
			// The caller's array must hold 9 entries. When isDsc is set, only 8 are filled and the
			// last stays null.
			int labelArrayPosition = 0;
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_SYSTEM_NAME")+":";
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_DNS_NAME")+":";
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_MAC_ADDRESS")+":";
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_IP_ADDRESS")+":";

			if (!_dsc)
			{
				deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_IPX_ADDRESS")+":";
			}
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_LOCATION")+":";
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_SYSTEM_CONTACT")+":";
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_FIRMWARE_LEVEL")+":";
			deviceInformationLabels[labelArrayPosition++] = LangObject.getString(langID, "SDE_SERIAL_NUMBER")+":";
			}

		/// <summary>
		/// Gets the device properties from the system. 
		/// </summary>
		/// <param name="dReader"></param>
		/// <returns></returns>
		private void GetDeviceInformationArguments(ref string[] deviceInformationArguments, System.Data.IDataReader dReader)
		{

			string strPrinterName = getDBStringEmpty(dReader,"p_printerName");
			// The order must match GetDeviceInformationLabels index for index, including the isDsc
			// gap, because both arrays are read with the same index.
			int argumentArrayPosition = 0;
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_printerName");
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_dnsName");
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_macAddress");
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_ipAddress");
			if (!_dsc)
			{
			deviceInformationArguments[argumentArrayPosition++] = Common.getIPXAddressString(getDBString(dReader,"p_ipxNetwork"),getDBString(dReader,"p_ipxAddress"));
			}
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_location");
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_sysContact");
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_firmware");
			deviceInformationArguments[argumentArrayPosition++] = getDBStringEmpty(dReader,"p_serialNumber");
		}

		private byte[] generateTestPrintPCL6(System.Data.IDataReader dReader, string productName, string jobName,string langID)
		{		
			// Send PJL directly and include the PJL strings in the quantity of chars
			byte[] printBuffer = {0x1B , 0x25 , 0x2D , 0x31 , 0x32 , 0x33 , 0x34 , 0x35 , 0x58 , 0x40 , 0x50 , 0x4A , 0x4C , 0x20 , 0x45 , 0x4E , 0x54 , 0x45 , 0x52 , 0x20 , 0x4C , 0x41 , 0x4E , 0x47 , 0x55 , 0x41 , 0x47 , 0x45 , 0x20 , 0x3D , 0x20 , 0x50 , 0x43 , 0x4C , 0x58 , 0x4C , 0x0A , 0x29 , 0x20 , 0x48 , 0x50 , 0x2D , 0x50 , 0x43 , 0x4C , 0x20 , 0x58 , 0x4C , 0x3B , 0x32 , 0x3B , 0x30 , 0x3B , 0x43 , 0x6F , 0x6D , 0x6D , 0x65 , 0x6E , 0x74 , 0x20 , 0x5A , 0x65 , 0x6E , 0x63 , 0x6F , 0x20 , 0x43 , 0x6F , 0x72 , 0x70 , 0x6F , 0x72 , 0x61 , 0x74 , 0x69 , 0x6F , 0x6E , 0x20 , 0x2D , 0x20 , 0x5A , 0x65 , 0x6E , 0x63 , 0x6F , 0x20 , 0x44 , 0x65 , 0x76 , 0x69 , 0x63 , 0x65 , 0x20 , 0x4D , 0x61 , 0x6E , 0x61 , 0x67 , 0x65 , 0x72 , 0x00 , 0x0A , 0xC0 , 0x00 , 0xF8 , 0x86 , 0xD1 , 0x58 , 0x02 , 0x58 , 0x02 , 0xF8 , 0x89 , 0xC0 , 0x03 , 0xF8 , 0x8F , 0x41 , 0xC0 , 0x00 , 0xF8 , 0x28 , 0xC0 , 0x00 , 0xF8 , 0x25 , 0xC0 , 0x01 , 0xF8 , 0x26 , 0x43 , 0xC0 , 0x01 , 0xF8 , 0x03 , 0x6A , 0xC0 , 0xFF , 0xF8 , 0x09 , 0x63 , 0x85 , 0xC1 , 0x10 , 0x00 , 0xF8 , 0x4B , 0x7A , 0xE1 , 0x90 , 0x01 , 0x24 , 0x13 , 0x29 , 0x12 , 0xEC , 0x18 , 0xF8 , 0x42 , 0xA0 , 0xC0 , 0x00 , 0xF8 , 0x09 , 0x63};
			// end the page and the session, then exit the language
			byte[] endOfJobBuffer = {0x44 , 0x42 , 0x1B , 0x25 , 0x2D , 0x31 , 0x32 , 0x33 , 0x34 , 0x35 , 0x58};

			// These initial empty arrays are always replaced before use.
			byte[] fontChangeAndSymbolsSetPCL = new byte[]{};
			byte[] writeText = new byte[]{};
			byte[] setCursorXY = new byte[]{};
			string[] deviceInformationLabels = new string[9];
			string[] deviceInformationArguments = new string[9];
			GetDeviceInformationLabels(ref deviceInformationLabels,langID);
			GetDeviceInformationArguments(ref deviceInformationArguments,dReader);
			System.IO.MemoryStream ms = new System.IO.MemoryStream();

			addArrayToMemoryStream(ref ms, printBuffer);

			// Each title uses the same sequence: select the font, then position the cursor, then
			// write the text. The font command must come before the text it applies to.
			fontChangeAndSymbolsSetPCL=changeFontAndSymbolSetPCL6(PCL6_FontSize.SuperLargeTitle,langID);
			addArrayToMemoryStream(ref ms, fontChangeAndSymbolsSetPCL);
			// translation to English: set cursor x and y
			setCursorXY=setCursorPCL6(410,3000);
			addArrayToMemoryStream(ref ms, setCursorXY);
			// translate to English: write Large_title, write text according to PCL6 spec
			writeText=writeTextPCL6(productName, PCL6_FontSize.SuperLargeTitle,langID);
			addArrayToMemoryStream(ref ms, writeText);


			fontChangeAndSymbolsSetPCL=changeFontAndSymbolSetPCL6(PCL6_FontSize.MediumTitle,langID);
			addArrayToMemoryStream(ref ms, fontChangeAndSymbolsSetPCL);
			// translation to English: set cursor x and y
			setCursorXY=setCursorPCL6(410,4000);
			addArrayToMemoryStream(ref ms, setCursorXY);
			writeText=writeTextPCL6(jobName, PCL6_FontSize.MediumTitle,langID);
			addArrayToMemoryStream(ref ms, writeText);

			fontChangeAndSymbolsSetPCL=changeFontAndSymbolSetPCL6(PCL6_FontSize.LargeTitle,langID);
			addArrayToMemoryStream(ref ms, fontChangeAndSymbolsSetPCL);
			// translation to English: set cursor x and y
			setCursorXY=setCursorPCL6(410,4800);
			addArrayToMemoryStream(ref ms, setCursorXY);
			writeText=writeTextPCL6(getDBStringEmpty(dReader,"p_model"), PCL6_FontSize.LargeTitle,langID);
			addArrayToMemoryStream(ref ms, writeText);


			// reset the font to normal size and color and position
			fontChangeAndSymbolsSetPCL=changeFontAndSymbolSetPCL6(PCL6_FontSize.RegularText,langID);
			addArrayToMemoryStream(ref ms, fontChangeAndSymbolsSetPCL);

			// my bad advice was to increment y-cursor per character so we had to recalculate for different font widths
			// the way to advance a line higher than one is to issue a line feed, but we would also need to issue a carriage
			// return and I didn't know how to do that.
			short Y_CURSOR=5050;
			int ii=0;
			foreach(string deviceInfoLabel in deviceInformationLabels)
			{

				// we need something like if label isn't blank then process else skip 
				if((deviceInformationLabels[ii]!=null)&&(deviceInformationLabels[ii]!=""))
				{
					setCursorXY=setCursorPCL6(470,Y_CURSOR);
					// set the cursors variable X and Y to the calculated next line value
					addArrayToMemoryStream(ref ms, setCursorXY);
					// the label part of the column prints
					writeText=writeTextPCL6(deviceInformationLabels[ii], PCL6_FontSize.RegularText, langID);

					addArrayToMemoryStream(ref ms, writeText);
					// space out the label from the value
					writeText=writeTextPCL6(" ", PCL6_FontSize.RegularText, langID);

					addArrayToMemoryStream(ref ms, writeText);
					if((deviceInformationArguments[ii]!=null)&&(deviceInformationArguments[ii]!=""))
					{
						// only split a long value over two lines when we are printing the Firmware level

                        if (isFirmwareLevelLabel(deviceInfoLabel, langID))
                        {
                            // 68 is close enough to to unproven right, because of loss of space between our chars...
                            // the correct number would be 69 they print at 120UnitesPerInch with a character at 48/60(in), but that just looks
                            // crowded and not centered
                            if (deviceInformationArguments[ii].Length > 68)
                            {
                                string firmwarePart1 = deviceInformationArguments[ii].Substring(0, 68);
                                string firmwarePart2 = deviceInformationArguments[ii].Substring(68);
    
                                // print this side first than issue the LF and CR
                                writeText = writeTextPCL6(firmwarePart1, PCL6_FontSize.RegularText, langID);
                                addArrayToMemoryStream(ref ms, writeText);
                                // start a new line is the explicit next line and carriage return behavior, since I don't
                                // know hot to issue a line feed
                                incrementYCursorForLine(ref Y_CURSOR);
    
                                setCursorXY=setCursorPCL6(470,Y_CURSOR);
                                addArrayToMemoryStream(ref ms, setCursorXY);
    
                                // blank label like we did above to line up the data with the data not the labels
                                writeText=writeTextPCL6("    ", PCL6_FontSize.RegularText, langID);
                                addArrayToMemoryStream(ref ms, writeText);
    
                                writeText=writeTextPCL6(firmwarePart2, PCL6_FontSize.RegularText, langID);
                                addArrayToMemoryStream(ref ms, writeText);
                            }
                            else
                            {
                                writeText=writeTextPCL6(deviceInformationArguments[ii], PCL6_FontSize.RegularText, langID);

                                addArrayToMemoryStream(ref ms, writeText);
                            }
                        }
                        else
                        {
                            writeText=writeTextPCL6(deviceInformationArguments[ii], PCL6_FontSize.RegularText, langID);

                            addArrayToMemoryStream(ref ms, writeText);
                            }
						}
					}

				incrementYCursorForLine(ref Y_CURSOR);
				ii++;
			}

			// The trailer must follow the last text so the page is ejected and the language is
			// exited.
			addArrayToMemoryStream(ref ms, endOfJobBuffer);

			return ms.ToArray();
		}

		private string formatLabelValueNoPS(string langID, string strEnum, string strValue)
		{
			const string PADDING="       ";
			// When both arguments are null, the last branch is taken and the key passed to
			// getString is null.
			if((strValue==null)&&(strEnum != null))
				return string.Format("{0}{1}\n\r",PADDING,LangObject.getString(langID, strEnum));
			else if((strValue!=null)&&(strEnum==null))
				return string.Format("{0}{1}\n\r",PADDING,strValue);
			else
				return string.Format("{0}{1}: {2}\n\r",PADDING,LangObject.getString(langID, strEnum) ,strValue);
		}
	}
}
