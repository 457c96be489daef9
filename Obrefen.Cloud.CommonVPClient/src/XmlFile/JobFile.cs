using System;
using System.Xml.Linq;
using System.IO;


namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Base class for files in a job folder; the subclass decides the file name through
    /// JobFilePath.
    /// </summary>
    public abstract class JobFile
    {
        protected readonly string _jobFolder;
        protected XElement _xelement;
        public abstract string JobFilePath { get; }

        public JobFile(string jobFolder)
        {
            _jobFolder = jobFolder;
        }
        public virtual bool Exists
        {
            get
            {
                return File.Exists(JobFilePath);
            }
        }
        public virtual void Delete()
        {
            if (File.Exists(JobFilePath))
            {
                File.Delete(JobFilePath);
            }
        }
        /// <summary>
        /// Leaves _xelement unchanged when the file is missing, so callers must null-check it.
        /// Malformed XML throws from XElement.Parse.
        /// </summary>
        public virtual void Parse()
        {
            if (File.Exists(JobFilePath))
            {
                String xml = ValidateXmlElement();
                _xelement = XElement.Parse(xml);
            }
        }

        /// <summary>
        /// Despite the name, this only reads the whole file as text; it does no checking.
        /// </summary>
        public string ValidateXmlElement()
        {
            string xml = string.Empty;

            using (StreamReader jobFileStream = new StreamReader(JobFilePath))
            {
                 xml = jobFileStream.ReadToEnd();
            }
            return xml;
        }
    }
}
