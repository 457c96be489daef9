using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using System.Xml.Serialization;
using System.IO;
using Obrefen.Installer.Platform.Core;

namespace Obrefen.Installer.Platform.Core
{
  /// <summary>
  /// Static helpers that persist an XmlParametersDictionary as XML text, encrypted through Crypt2
  /// by default. Failures are logged and reported as false or null, never thrown.
  /// </summary>
  public class DictionaryToFile : LoggingClass
  {
    /*
     * Writes the dictionary to a file, encrypted unless Encrypt is false
     * 
     * Filename - the file in which to store
     * Dictionary - the dictionary to store
     * 
     * return true or false on success or failure
     * */
    public static bool Write(string Filename, XmlParametersDictionary paramDictionary, bool Encrypt = true)
    {
      try
      {
        // A null or empty dictionary or an empty file name is refused before anything is written,
        // so an existing file is left untouched.
        if (paramDictionary == null || paramDictionary.Count == 0
            || String.IsNullOrEmpty(Filename))
          return false;

        string contents;

        string serialized = DictionaryToString(paramDictionary);
        if (String.IsNullOrEmpty(serialized))
          return false;

        if (Encrypt == true)
          contents = Crypt2.encryptString(serialized);
        else
          contents = serialized;

        // File.WriteAllText does not create missing folders, so the parent directory is created
        // first.
        string folder = Path.GetDirectoryName(Filename);
        if(!String.IsNullOrEmpty(folder) && Directory.Exists(folder)==false)
        {
          Directory.CreateDirectory(folder);
        }
        File.WriteAllText(Filename, contents);
        return true;
      }
      catch (Exception ex)
      {
        logger.OutputError("[Write]exception: " + ex.Message);
      }
      return false;
    }
    /// <summary>
    /// Returns an empty string when serialization fails, so Write then refuses to store it and
    /// reports failure.
    /// </summary>
    public static string DictionaryToString(XmlParametersDictionary parameters)
    {
      try
      {
        var serializer = new XmlSerializer(parameters.GetType());
        var writer = new StringWriter();
        serializer.Serialize(writer, parameters);
        return writer.ToString();
      }
      catch (Exception ex)
      {
        logger.OutputError("[DictionaryToString]exception: " + ex.Message);
      }
      return string.Empty;
    }

    /*
     * Gets the dictionary from a file, encrypted unless Encrypted is false
     * 
     * Filename - the file from which to load
     * 
     * return the dictionary from the file
     * */
    public static XmlParametersDictionary Get(string Filename, bool Encrypted = true)
    {
      XmlParametersDictionary paramDictionary = null;
      try
      {
        string contents;

        if (Encrypted)
          contents = Crypt2.decryptString(File.ReadAllText(Filename));
        else
          contents = File.ReadAllText(Filename);

        var deserializer = new XmlSerializer(typeof(XmlParametersDictionary));
        var reader = new StringReader(contents);
        paramDictionary = (XmlParametersDictionary)deserializer.Deserialize(reader);

      }
      catch (Exception ex)
      {
        logger.OutputError("[Get]exception: " + ex.Message); 
      }
      return paramDictionary;
    }

    public static string GetDefaultDictionaryFileLocation(string ProductName)
    {
      //default location will be C:\ProgramData\Obrefen\Installer\ProductName\
      return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+@"\"+"Obrefen"+@"\"+@"Installer"+@"\"+ProductName+@"\";
    }

    public static string GetDefaultDictionaryFile(string ProductName, string FileName)
    {
      //default file will be C:\ProgramData\Obrefen\Installer\ProductName\FileName
      return Path.Combine(GetDefaultDictionaryFileLocation(ProductName), FileName);
    }
  }
}
