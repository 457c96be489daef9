using System;
using System.IO;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    public abstract class JsonFormatFile<T> where T : class
    {
        protected string _filePath;

        protected JsonFormatFile(string filePath)
        {
            _filePath = filePath;
        }
        public virtual T Read()
        {
            IEncryptor decryptor = null;
            return JSON.Read<T>(_filePath, decryptor);
        }
        public virtual T ReadCaseInsensitive()
        {
            IEncryptor decryptor = null;
            return JSON.Read<T>(_filePath, decryptor, caseInsensitive: true);
        }

        /// <summary>
        /// Returns null both when the file is missing and when reading throws, so callers cannot
        /// tell the two apart.
        /// </summary>
        public virtual T TryRead(bool caseInsensitive = false)
        {
            try
            {
                if (Exists())
                {
                    if (caseInsensitive)
                    {
                        // Case-insensitive reads use System.Text.Json rather than the
                        // data-contract serializer, so DataMember names and ordering rules do not
                        // apply.
                        return ReadCaseInsensitive();
                    }
                    else
                    {
                        return Read();
                    }
                }
            }
            catch (Exception e)
            {
                ClientLogger.Log($"Failed to read file: {_filePath}{Environment.NewLine}{e}", "JsonFormatFile", ClientLogLevel.Warning, null);
            }
            return null;
        }

        public virtual void Write(T metaData)
        {
            JSON.Write(_filePath, metaData);
        }

        /// <summary>
        /// Failures are only logged as warnings. JSON.Write itself also logs and swallows file
        /// errors.
        /// </summary>
        public virtual void TryWrite(T metaData)
        {
            try
            {
                Write(metaData);
            }
            catch (Exception e)
            {
                ClientLogger.Log($"Failed to write file: {_filePath}{Environment.NewLine}{e}", "JsonFormatFile", ClientLogLevel.Warning, null);
            }
        }

        public virtual bool Exists()
        {
            return File.Exists(_filePath);
        }

        public virtual void Delete()
        {
            if (File.Exists(_filePath))
            {
                File.Delete(_filePath);
            }
        }
    }
}
