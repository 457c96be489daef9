using System;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;


namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Stores one DataContract object of type T per job file, plus an optional copy of it in a
    /// cache location.
    /// </summary>
    public abstract class JobXmlFile<T>
    {
        protected readonly string _jobFolder;

        public JobXmlFile(string jobFolder)
        {
            _jobFolder = jobFolder;
        }

        public abstract string JobFilePath { get; }

        public abstract string CacheFilePath { get; }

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
        /// Returns default(T), which is null for classes, when the file is missing.
        /// </summary>
        public virtual T Read()
        {
            T content = default(T);
            if (Exists)
            {
                DataContractSerializer xmlSerialiser = new DataContractSerializer(typeof(T));
                using (FileStream fileStream = File.OpenRead(JobFilePath))
                {
                    content = (T)xmlSerialiser.ReadObject(fileStream);
                }
            }
            return content;
        }

        /// <summary>
        /// Serializes with the runtime type of contentValue, so passing null throws. The file is
        /// overwritten if it exists.
        /// </summary>
        public virtual void Write(T contentValue)
        {
            DataContractSerializer xmlSerialiser = new DataContractSerializer(contentValue.GetType());
            using (XmlWriter fileStream = XmlWriter.Create(JobFilePath)) {
                xmlSerialiser.WriteObject(fileStream, contentValue);
            }
        }
        public virtual bool CacheFileExists {
            get
            {
                return File.Exists(CacheFilePath);
            }
        }
        public virtual T ReadAccountingCache()
        {
            T content = default(T);
            if (CacheFileExists)
            {
                DataContractSerializer xmlSerialiser = new DataContractSerializer(typeof(T));
                using (FileStream fileStream = File.OpenRead(CacheFilePath))
                {
                    content = (T)xmlSerialiser.ReadObject(fileStream);                   
                }
            }
            return content;
        }
        /// <summary>
        /// Overwrites the cache with the current job file. Any failure, such as a missing source
        /// file, is ignored.
        /// </summary>
        public virtual void CacheAccountingDetails()
        {
            try
            {
                File.Copy(JobFilePath,CacheFilePath,true);                
            }
            catch (Exception ex){               
            }
        }
    }
}
