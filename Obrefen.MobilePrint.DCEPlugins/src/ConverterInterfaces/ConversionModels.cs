using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.MobilePrint.DCEPlugins.ConverterInterfaces
{
    /// <summary>
    /// The unit for sizes in DocumentInfo and PaperTrayEntry. Any conversion must read this value
    /// first.
    /// </summary>
    public enum MediaUnits
    {
        Inches,
        Millimeters
    }

    /// <summary>
    /// Specifies the direction to send back to driver
    /// </summary>
    public enum ScalingActions
    {
        /// <summary>
        /// Application, None or Driver: this says who performs the scaling.
        /// </summary>
        Application,
        None,
        Driver
    }

    /// <summary>
    /// Sent across the boundary as a data contract. Only members marked DataMember are serialized.
    /// </summary>
    [DataContract]
    public class DocumentInfo
    {
        [DataMember]
        public virtual double PageHeight { get; set; }

        [DataMember]
        public virtual double PageWidth { get; set; }

        [DataMember]
        public virtual int TotalPages { get; set; }

        [DataMember]
        public MediaUnits MediaUnit { get; set; }

        [DataMember]
        public bool IsLandscape { get; set; }
    }

    /// <summary>
    /// The scaling result passed in to, and returned from, IConverterProcessor.SetPaperScaling.
    /// </summary>
    [DataContract]
    public class ScalingOutput
    {
        [DataMember]
        public string CPSSDocSize { get; set; }

        [DataMember]
        public double XDocSize { get; set; }

        [DataMember]
        public double YDocSize { get; set; }

        [DataMember]
        public ScalingActions ScalingAction { get; set; }

        /// <summary>
        /// Full text string representation.  Useful for debugging.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each field goes on its own line, so the output spans several lines.
            StringBuilder message = new StringBuilder();
            message.AppendLine("ScalingOutput:");
            message.AppendFormat("  CPSSDocSize: {0}", this.CPSSDocSize); message.AppendLine();
            message.AppendFormat("  XDocSize: {0}", this.XDocSize); message.AppendLine();
            message.AppendFormat("  YDocSize: {0}", this.YDocSize); message.AppendLine();
            message.AppendFormat("  ScalingAction: {0}", this.ScalingAction); message.AppendLine();

            return message.ToString();
        }
    }

    /// <summary>
    /// Check IsDataValid before trusting PaperTrays, which may be null.
    /// </summary>
    [DataContract]
    public class PaperTrayInfo
    {
        [DataMember]
        public List<PaperTrayEntry> PaperTrays { get; set; }

        [DataMember]
        public bool IsDataValid { get; set; }
    }

    [DataContract]
    public class PaperTrayEntry
    {
        [DataMember]
        public double XSize { get; set; }

        [DataMember]
        public double YSize { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public MediaUnits MediaUnit { get; set; }

        [DataMember]
        public string PaperLevel { get; set; }
        /// <summary>
        /// Not a DataMember, so it is computed on read and never serialized.
        /// </summary>
        public double XSizeToInches
        {
            get
            {
                if (this.MediaUnit == MediaUnits.Millimeters)
                {
                    // Converts millimetres to inches by multiplying by 1/25.4. For example, 210 mm
                    // gives about 8.27 in.
                    return this.XSize * 0.0393700787;
                }
                else
                {
                    // Any unit other than Millimeters is treated as inches already.
                    return this.XSize;
                }
            }
        }
        public double YSizeToInches
        {
            get
            {
                if (this.MediaUnit == MediaUnits.Millimeters)
                {
                    // Uses the same 1/25.4 factor. For example, 297 mm gives about 11.69 in.
                    return this.YSize * 0.0393700787;
                }
                else
                {
                    return this.YSize;
                }
            }
        }
    }

    [DataContract]
    public class PageRange
    {
        [DataMember]
        public int FromPage { get; set; }

        [DataMember]
        public int ToPage { get; set; }

        /// <summary>
        /// Gives text such as "3-7". No check is made that FromPage is not greater than ToPage.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}", this.FromPage, this.ToPage);
        }
    }

    /// <summary>
    /// The per-job settings handed to the converter. Properties carries extra settings without
    /// changing the contract.
    /// </summary>
    [DataContract]
    public class ConverterJobContext
    {
        [DataMember]
        public virtual List<PageRange> Pages { get; set; }

        [DataMember]
        public virtual int Copies { get; set; }

        [DataMember]
        public virtual string Duplex { get; set; }

        [DataMember]
        public virtual string Color { get; set; }

        [DataMember]
        public virtual string PrintQueueName { get; set; }

        [DataMember]
        public virtual string JobId { get; set; }

        [DataMember]
        public virtual string JobDirectory { get; set; }

        [DataMember]
        public virtual string InputFilename { get; set; }

        [DataMember]
        public virtual string OutputFilename { get; set; }

        [DataMember]
        public virtual double OutputFileXDocSize { get; set; }

        [DataMember]
        public virtual double OutputFileYDocSize { get; set; }

        [DataMember]
        public virtual bool DisablePostScriptPassThrough { get; set; }

        /// <summary>
        /// Properties in dictionary used to add job based settings to the plugin. Allows for flexibility so that
        /// new settings can be passed without changing the interface
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Properties { get; set; }

        /// <summary>
        /// Add a property to the plugin dictionary
        /// </summary>
        /// <param name="name">Plugin defined dictionary key</param>
        /// <param name="value">Raw property value</param>
        public void AddProperty(string name, object value)
        {
            // A blank name or a null value is silently dropped.
            if (!string.IsNullOrWhiteSpace(name) && value != null)
            {
                if (Properties == null)
                {
                    // Created on first use, because deserialization or the constructor may leave
                    // Properties null.
                    Properties = new Dictionary<string, string>();
                }

                // The first value for a key wins. Later adds with the same name are ignored, and
                // no exception is thrown.
                if (!Properties.ContainsKey(name))
                {
                    // Stored as a string through ToString, so the original type is lost. For
                    // example, 2.5 is stored as "2.5" in the current culture.
                    Properties.Add(name, value.ToString());
                }
            }
        }

        /// <summary>
        /// Helper method to look up property values. The value is null if no key or dictionary found
        /// </summary>
        /// <param name="name">Key name for lookup</param>
        /// <returns>True if a value was found, false otherwise</returns>
        public bool TryGetProperty(string name, out string value)
        {
            // Reset first so that the result is false when there is no dictionary.
            value = null;
            if (Properties != null)
            {
                // A null name throws ArgumentNullException here, but only when Properties is not
                // null.
                Properties.TryGetValue(name, out value);
            }

            // Because AddProperty never stores null, finding a key always means a non-null value.
            return value != null;
        }
    }
}
