using System;
using System.Collections.Generic;
using System.IO;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    [Serializable]
    public class ConfigFileBuilderException : Exception
    {
        public ConfigFileBuilderException() { }
        public ConfigFileBuilderException(String message) : base(message) { }
        public ConfigFileBuilderException(String message, Exception innerException): base(message, innerException) { }
    }

    /// <summary>
    /// Performs a plain textual substitution of each key with its value. Keys are applied in
    /// dictionary order, so a value that contains a later key would be replaced again.
    /// </summary>
    public static class ConfigFileBuilder
    {
        public static void BuildConfigurationFile(IDictionary<string, string> tagsMap, string inResourceTemplate, string outConfigFileName)
        {
            foreach (KeyValuePair<string, string> keyValuePair in tagsMap)
            {
                try{
                    inResourceTemplate = inResourceTemplate.Replace(keyValuePair.Key, keyValuePair.Value);
                }
                catch(Exception e)
                {
                    String errorMessage = "An exception has occurred while creating file (Replace): " + outConfigFileName;
                    throw new ConfigFileBuilderException(errorMessage, e);
                }
            }

            try
            {
                //write content to file

                BufferToFile(outConfigFileName, inResourceTemplate);
            }
            catch (Exception e)
            {
                String errorMessage = "An exception has occurred while creating file (BufferToFile): " + outConfigFileName;
                throw new ConfigFileBuilderException(errorMessage, e);
            }
        }

        private static void BufferToFile(string filename, string buffer)
        {
            // StreamWriter creates the file or overwrites it, writing UTF-8 without a BOM.
            using (StreamWriter resBufferToFile = new StreamWriter(filename))
            {
                resBufferToFile.Write(buffer);
            }
        }       

    }
}
