using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;
using com.obrefen.hc.webservices.gdt.payload;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Reads a plain-text fault log and writes the faults newer than a given date as
    /// ObrefenCIM_DeviceFault instance XML.
    /// </summary>
    internal class FaultText2XML
    {
        Uri _fileURI = null;
        int _faultCountStart = 0;
        int _faultCount = 1;
        string _serialNumber = "";
        const int MAX_FILELINECHARCOUNT = 1000;
        long _dateOfLastFault = 0;
        /// <summary>
        /// At most this many newest faults are kept from one file.
        /// </summary>
        readonly int MAX_EXCEPTIONS = 40;

        Regex FaultCounterPattern = new Regex(@"cc\s*=\s*\d+");
        Regex FaultDatePattern = new Regex(@"\d{1,10}");
        Regex DoesNotContainDigitsPattern = new Regex(@"\D");

        public FaultText2XML(Uri fileURI, int faultCounterStart, string deviceSerialNumber)
        {
            _fileURI = fileURI;
            _faultCountStart = faultCounterStart;
            _serialNumber = deviceSerialNumber;
            _faultCount = 0;
            _dateOfLastFault = 0;
        }

        public FaultText2XML(string fileURI, int faultCounterStart, string deviceSerialNumber)
        {
            _fileURI = new Uri(fileURI);
            _faultCountStart = faultCounterStart;
            _serialNumber = deviceSerialNumber;
            _faultCount = 0;
            _dateOfLastFault = 0;
        }

        public FaultText2XML(Uri fileURI, int faultCounterStart, string deviceSerialNumber, long dateOfLastFault)
        {
            _fileURI = fileURI;
            _faultCountStart = faultCounterStart;
            _serialNumber = deviceSerialNumber;
            _dateOfLastFault = dateOfLastFault;
            _faultCount = 0;
        }

        public FaultText2XML(string fileURI, int faultCounterStart, string deviceSerialNumber, long dateOfLastFault)
        {
            _fileURI = new Uri(fileURI);
            _faultCountStart = faultCounterStart;
            _serialNumber = deviceSerialNumber;
            _dateOfLastFault = dateOfLastFault;
            _faultCount = 0;
        }

        /// <summary>
        /// This overload takes DateTime ticks directly, the same unit Parse compares against; the
        /// long overloads must also be given ticks.
        /// </summary>
        public FaultText2XML(string fileURI, int faultCounterStart, string deviceSerialNumber, DateTime dateOfLastFault)
        {
            _fileURI = new Uri(fileURI);
            _faultCountStart = faultCounterStart;
            _serialNumber = deviceSerialNumber;
            _dateOfLastFault = dateOfLastFault.Ticks;
            _faultCount = 0;
        }

        public Uri FileURI
        {
            get { return _fileURI; }
        }

        /// <summary>
        /// Id of the last fault written: with a start of 10 and three new faults this is 13.
        /// </summary>
        public int FaultCount
        {
            get
            {
                // start at _faultCountStart + 1
                return _faultCount + _faultCountStart;
            }
        }

        public int InstanceCount
        {
            get
            {
                return _faultCount;
            }
        }

        public long DateOfLastFault
        {
            get { return _dateOfLastFault; }
        }
        /// <summary>
        /// Returns null when no fault is newer than the stored last-fault date; otherwise advances
        /// that date to the newest fault written. Parse can be called again and resets the fault
        /// count each time.
        /// </summary>
        public ObrefenCimData Parse()
        {
            // Fault Count
            _faultCount = 0;
            // create the strings to hold the Xml for the device
            StringWriter deviceFaultXmlData = new StringWriter();
            XmlTextWriter deviceFaultXml = null;
            // create string writer to write xml to
            deviceFaultXml = new XmlTextWriter(deviceFaultXmlData);
            // create retval
            ObrefenCimData retVal = null;
            try
            {
                // Start Instances
                deviceFaultXml.WriteStartElement("CimInstances");
                long lastFaultDateInFileSet = 0;
                List<FaultItem> listFaultItems = GetFaultData(_fileURI);

                foreach (FaultItem fi in listFaultItems)
                {
                    if (fi != null)
                    {
                        long tempDate = UnixEpoc2dNetDateLong(fi.FaultDate);
                        // Dates that fail to parse become the epoch and so are skipped whenever
                        // the stored date is later than it.
                        if (tempDate > _dateOfLastFault)
                        {
                            _faultCount++;
                            deviceFaultXml.WriteStartElement("INSTANCE");
                            deviceFaultXml.WriteAttributeString("CLASSNAME", "ObrefenCIM_DeviceFault");
                            WriteProperty(deviceFaultXml, "Id", "uint32", Convert.ToString(_faultCount + _faultCountStart));
                            WriteProperty(deviceFaultXml, "FaultCode", "string", fi.FaultCode);
                            WriteProperty(deviceFaultXml, "Timestamp", "datetime", UnixEpoc2dNetDate(fi.FaultDate));
                            WriteProperty(deviceFaultXml, "ModuleSN", "string", _serialNumber);
                            WriteProperty(deviceFaultXml, "CounterValue", "uint32", fi.CounterValue);
                            deviceFaultXml.WriteEndElement();
                            if (tempDate > lastFaultDateInFileSet) lastFaultDateInFileSet = tempDate;
                        }
                    }

                }

                // End Instances
                deviceFaultXml.WriteEndElement();
                // check if actually should add data
                if (lastFaultDateInFileSet > _dateOfLastFault)
                {
                    _dateOfLastFault = lastFaultDateInFileSet;
                    retVal = new ObrefenCimData();
                    retVal.cimInstances = deviceFaultXmlData.ToString();
                    retVal.className = "ObrefenCIM_DeviceFault";
                    retVal.collectionDuration = -1;
                    retVal.processingDuration = -1;
                    retVal.numberOfInstances = _faultCount;
                }
            }
            catch (Exception ex)
            {
                string tempStr = String.Format("Error generating fault xml ,{0}", ex.Message);
                ErrorLog.getInstance().logError(tempStr);
                // "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // close XmlWriter
                if (deviceFaultXml != null) deviceFaultXml.Close();
            }
            // return the Instances
            return retVal;
        }

        private List<FaultItem> GetFaultData(Uri fileURI)
        {
            List<FaultItem> listFaultItems = null;
            using (Stream dataStream = WebGet.OpenStream(fileURI))
            {
                listFaultItems = GetSortedFaultList(dataStream);
                dataStream.Close();
            }
            return listFaultItems;
        }

        /// <summary>
        /// Doubles as its own comparer so that List.Sort can order by numeric Unix-seconds date. An
        /// unparsable date compares as smaller than any parsable date and equal to another
        /// unparsable date.
        /// </summary>
        private class FaultItem : IComparer<FaultItem>
        {
            public string FaultDate;
            public string FaultCode;
            public string CounterValue;
            public int Compare(FaultItem x, FaultItem y)
            {
                long dateX = 0;
                long dateY = 0;
                bool okX = long.TryParse(x.FaultDate, out dateX);
                bool okY = long.TryParse(y.FaultDate, out dateY);
                if (!okX || !okY) return okX == okY ? 0 : (okX ? 1 : -1);
                if (dateX == dateY) return 0;
                if (dateX > dateY) return 1;
                return -1;
            }
        }

        /// <summary>
        /// Skips blank lines and lines starting with "#", sorts the rest oldest first, and keeps
        /// only the last MAX_EXCEPTIONS. Each line is read with a MAX_FILELINECHARCOUNT limit.
        /// </summary>
        private List<FaultItem> GetSortedFaultList(Stream faultDataStream)
        {
            StreamReader sr = new StreamReader(faultDataStream);
            List<FaultItem> faultList = new List<FaultItem>();
            string line = "";
            while ((line = SecurityCommon.GetFileContentLineByLine(sr, MAX_FILELINECHARCOUNT)) != null)
            {
                if (!line.StartsWith("#") && !StringEmptyOrNull(line))
                {
                    FaultItem fi = GetFaultItem(Regex.Split(line, @"\s"));
                    if (fi != null) faultList.Add(fi);
                }
            }
            faultList.Sort(new FaultItem());
            try
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
            catch (System.ArgumentException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }

            if (faultList.Count > MAX_EXCEPTIONS)
            {
                return faultList.GetRange(faultList.Count - MAX_EXCEPTIONS, MAX_EXCEPTIONS);
            }
            return faultList;
        }

        public DateTime? GetDateOfLastFault()
        {
            // Ticks of 0 give DateTime.MinValue; this is never null despite the nullable return
            // type.
            DateTime lastExceptionDate = new DateTime(_dateOfLastFault);
            return lastExceptionDate;
        }

        private void WriteProperty(XmlTextWriter deviceFaultXml, string name, string type, string propValue)
        {
            //            <PROPERTY NAME="StatusStatement" TYPE="string">Snmp operational state is unknown.</PROPERTY>

            deviceFaultXml.WriteStartElement("PROPERTY");
            deviceFaultXml.WriteAttributeString("NAME", name);
            deviceFaultXml.WriteAttributeString("TYPE", type);
            deviceFaultXml.WriteStartElement("VALUE");
            deviceFaultXml.WriteString(propValue);
            deviceFaultXml.WriteEndElement();
            deviceFaultXml.WriteEndElement();
        }

        private string UnixEpoc2dNetDate(string UnixEpochDateString)
        {
            string dateFormatted = "";
            try
            {
                long newDTLong = Int64.Parse(UnixEpochDateString);
                DateTime newDT = new DateTime(1970, 1, 1).AddSeconds(newDTLong);
                // CIM datetime form with a fixed zero UTC offset, e.g. 20240101120000.000000-000.
                dateFormatted = string.Format("{0:yyyyMMddHHmmss.000000-000}", newDT);
            }
            catch (ArgumentNullException)
            {
                // Parse failures fall back to the epoch in the current culture's default format,
                // not the CIM form.
                dateFormatted = new DateTime(1970, 1, 1).ToString();
            }
            catch (ArgumentOutOfRangeException)
            {
                dateFormatted = new DateTime(1970, 1, 1).ToString();
            }
            catch (FormatException)
            {
                dateFormatted = new DateTime(1970, 1, 1).ToString();
            }
            catch (OverflowException)
            {
                dateFormatted = new DateTime(1970, 1, 1).ToString();
            }
            return dateFormatted;
        }

        /// <summary>
        /// Returns ticks of the Unix seconds value, with the epoch for any value that fails to
        /// parse or convert.
        /// </summary>
        private long UnixEpoc2dNetDateLong(string UnixEpochDateString)
        {
            DateTime newDT = new DateTime();
            DateTime oldDT = new DateTime(1970, 1, 1);
            try
            {
                long newDTLong = Int64.Parse(UnixEpochDateString);
                newDT = oldDT.AddSeconds(newDTLong);
            }
            catch (ArgumentNullException)
            {
                newDT = new DateTime(1970, 1, 1);
            }
            catch (ArgumentOutOfRangeException)
            {
                newDT = new DateTime(1970, 1, 1);
            }
            catch (FormatException)
            {
                newDT = new DateTime(1970, 1, 1);
            }
            catch (OverflowException)
            {
                newDT = new DateTime(1970, 1, 1);
            }
            return newDT.Ticks;
        }

        private FaultItem GetFaultItem(string[] faultLine)
        {
            FaultItem fi = new FaultItem();
            for (int x = 0; x < faultLine.Length; x++)
            {
                // Is numeric or contains numerics (bad logic here )
                if (!DoesNotContainDigitsPattern.IsMatch(faultLine[x]) && FaultDatePattern.IsMatch(faultLine[x]))
                {
                    fi.FaultDate = faultLine[x];
                }
                // contains "cc="
                else if (FaultCounterPattern.IsMatch(faultLine[x]))
                {
                    // Takes the text after the first "=", so "cc=" followed by nothing in the
                    // token yields an empty value and "cc = 5" split by whitespace never reaches
                    // here.
                    fi.CounterValue = faultLine[x].Split('=')[1];
                }
                // contains "."
                else if (faultLine[x].IndexOf(".") != -1)
                {
                    fi.FaultCode = faultLine[x];
                }
                // else could be end of line char or EC...skip
                else
                {
                    // skip 
                }
            }
            return fi;
        }

        private bool StringEmptyOrNull(string e)
        {
            switch (e)
            {
                case "": return true;
                case null: return true;
                default: return false;
            }
        }
    }
}
