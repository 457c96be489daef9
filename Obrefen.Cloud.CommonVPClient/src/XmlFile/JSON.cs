using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.Json;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    public class JSON
    {
        public static void Write<T>(string filePath, T contract, IEncryptor encryptor = null) where T : class
        {
            string serializedData = Serialize(contract);

            if (encryptor != null)
            {
                serializedData = encryptor.Encrypt(serializedData);
            }

            // An empty result, such as an encryptor returning empty, writes nothing and leaves any
            // existing file untouched.
            if (!String.IsNullOrEmpty(serializedData))
            {
                // UTF-8 is written without a byte order mark, so Read can decode the bytes
                // directly.
                var encoding = new System.Text.UTF8Encoding(false);
                byte[] data = encoding.GetBytes(serializedData);
                try
                {
                    // FileMode.Create truncates an existing file. Other readers may open it while
                    // it is being written.
                    using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                        stream.Close();
                    }
                }
                catch (Exception ex)
                {
                    ClientLogger.LogExceptionWithPrefix(LoggerPrefixes.SystemConfiguration, ex, $"Failed to write JSON data to file [{filePath}]. {ex.Message}");
                }
            }
        }

        public static T Read<T>(string filePath, IEncryptor decryptor = null, bool caseInsensitive = false) where T : class
        {
            T contract = null;

            if (File.Exists(filePath))
            {
                byte[] data = null;
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    data = new byte[stream.Length];
                    // A single Read call is assumed to fill the whole buffer.
                    stream.Read(data, 0, data.Length);
                    stream.Close();
                }

                if (data.Length > 0)
                {
                    if (decryptor != null)
                    {
                        var deSerializedData = decryptor.Decrypt(Encoding.UTF8.GetString(data));
                        // A null or empty decrypt result becomes zero bytes, and Read then returns
                        // null instead of deserializing.
                        if (string.IsNullOrEmpty(deSerializedData))
                        {
                            deSerializedData = string.Empty;
                        }
                        data = Encoding.UTF8.GetBytes(deSerializedData);
                    }

                    if (data.Length > 0)
                    {
                        if (caseInsensitive)
                        {
                            contract = DeserializeReadCaseInsensitive<T>(Encoding.UTF8.GetString(data));
                        }
                        else
                        {
                            contract = Deserialize<T>(Encoding.UTF8.GetString(data));
                        }
                    }
                }
            }
            return contract;
        }

        public static string Serialize<T>(T obj) where T : class
        {
            string serializedData = null;
            // DataContractJsonSerializer only writes members marked with DataMember.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (var memStream = new MemoryStream())
            {
                serializer.WriteObject(memStream, obj);
                serializedData = System.Text.Encoding.UTF8.GetString(memStream.ToArray());
            }
            return serializedData;
        }

        public static T Deserialize<T>(string serializedObject) where T : class
        {
            T deserializedObject = null;
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (var memStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedObject)))
            {
                deserializedObject = (T)serializer.ReadObject(memStream);
            }
            return deserializedObject;
        }

        public static T DeserializeReadCaseInsensitive<T>(string serializedObject) where T : class
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            return System.Text.Json.JsonSerializer.Deserialize<T>(serializedObject, options);
        }
    }
}
