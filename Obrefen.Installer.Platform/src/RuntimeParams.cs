using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.ComponentModel;
using DecryptStringHandler = Obrefen.Installer.Platform.Core.Crypt2;
using Obrefen.Installer.Platform.Core.Attributes;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    [XmlRoot( "RuntimeParameters" )]
    public class RuntimeParams
    {
        public DateTime? Timestamp { get; set; }

        public RuntimeParams()
        {
        }

        public virtual string ToXml()
        {
            // Uses the runtime type, so a derived class serializes its own public read/write
            // properties under the RuntimeParameters root.
            XmlSerializer xs = new XmlSerializer( this.GetType() );
            var settings = new XmlWriterSettings
            {
                Encoding = new UnicodeEncoding( false, true ),
                Indent = true,
                OmitXmlDeclaration = false
            };
            using( StringWriter textWriter = new StringWriter() )
            {
                using( XmlWriter xmlWriter = XmlWriter.Create( textWriter, settings ) )
                {
                    xs.Serialize( xmlWriter, this );
                    // Read while the XmlWriter is still open; its buffered output may not have
                    // reached textWriter yet, so content at the end of the document can be missing
                    // from the returned string.
                    return textWriter.ToString();
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Lists every property with its value and does not honour DoNotLog or MaskInLogs, so
            // this text can include secret values; use DumpToLog for logging.
            foreach( PropertyDescriptor desc in TypeDescriptor.GetProperties( this ) )
            {
                string name = desc.Name;
                object value = desc.GetValue( this );
                sb.AppendLine( String.Format( "{0} = {1}", name, value ) );
            }
            return sb.ToString();
        }

        public virtual void DumpToLog( ILogger log )
        {
            PropertyInfo[] props = this.GetType().GetProperties( BindingFlags.Instance | BindingFlags.Public );
            // A type with no public instance properties writes nothing to the log.
            if( !props.Any() ) return;
            foreach( var prop in props )
            {
                // Attributes are looked up with inherit set to true, so marks on an overridden
                // property in a base class still apply.
                if( Attribute.IsDefined( prop, typeof( DoNotLogAttribute ), true ) ) continue; // DO *NOT* log this property
                var propVal = prop.GetValue( this, null );
                var tmpVal = propVal == null ? "null" : propVal.ToString();
                // Masking replaces the value after it has been read, so a getter with side effects
                // still runs for masked properties.
                if( Attribute.IsDefined( prop, typeof( MaskInLogsAttribute ), true ) )
                {
                    tmpVal = "[SECRET]";  // Hide this property from view
                }
                log.Output( prop.Name + "=" + tmpVal, level: LogLevel.DEBUG );
            }
        }

        public virtual void DumpToLog( ILogger log, IEnumerable<string> maskedPropertyNames )
        {
            PropertyInfo[] properties = this.GetType().GetProperties( BindingFlags.Instance | BindingFlags.Public );
            if( !properties.Any() ) return;
            // The names are materialised once so a lazy sequence is not re-enumerated for every
            // property; a null sequence throws here.
            string[] moreMaskedNames = maskedPropertyNames as string[] ?? maskedPropertyNames.ToArray();
            foreach( var prop in properties )
            {
                if( Attribute.IsDefined( prop, typeof( DoNotLogAttribute ), true ) ) continue; // DO *NOT* log this property
                var propVal = prop.GetValue( this, null );
                var tmpVal = propVal == null ? "null" : propVal.ToString();
                if( Attribute.IsDefined( prop, typeof( MaskInLogsAttribute ), true ) )
                {
                    tmpVal = "[SECRET]";    // Hide this property from view
                }
                // Names are matched without regard to case, so "password" also masks a property
                // named Password.
                if( moreMaskedNames.Contains( prop.Name, StringComparer.InvariantCultureIgnoreCase ) )
                {
                    tmpVal = "[SECRET]";    // The caller explicitly wants us to mask this property
                }
                log.Output( prop.Name + "=" + tmpVal, level: LogLevel.DEBUG );
            }
        }

        /// <summary>
        /// Tries to load from file first, if that fails, tries to load from registry. Throws exception if both sources fail.
        /// </summary>
        /// <remarks>
        /// Note: To ensure all Runtime Parameter files can be read in the event of a failed patched installation the `useX86Registry` parameter may be required to be changed accordingly.
        /// </remarks>
        /// <typeparam name="T">Type derived from RuntimeParams</typeparam>
        /// <param name="xmlFilePath">File path to the Runtime Parameters saved location</param>
        /// <param name="upgradeCode"></param>
        /// <param name="decrypt">Indicate to try use the decryption/encryption or not</param>
        /// <param name="useX86Registry">(Optional) indicate to use the regular x32 Registry, or the alternative x64 Registry</param>
        /// <param name="deleteRegKeyAfterRead">(Optional) indicate if the target registry key to be deleted after read</param>
        /// <returns>Typed instance</returns>
        /// <exception cref="System.Security.Cryptography.CryptographicException">Thrown when decryption cannot be made (no valid key/certificate to decrypt data, or corrupted/insufficient data to decrypt)</exception>
        /// <exception cref="ArgumentException">Thrown when one or the arguments does not follow valid/accepted guidelines</exception>
        /// <exception cref="ArgumentNullException">Thrown when required parameters are null</exception>
        /// <exception cref="FileNotFoundException">Thrown when the path/file to read does not exist</exception>
        /// <exception cref="InvalidOperationException">Thrown when the Registry item the XML is expected to be stored is empty or invalid</exception>
        public virtual T Load<T>( string xmlFilePath, string upgradeCode, bool decrypt = true, bool useX86Registry = false, bool deleteRegKeyAfterRead = false ) where T : RuntimeParams
        {
            // Any exception from the file read, including a failed decryption or malformed XML, is
            // discarded here; only errors from the registry read propagate out of Load.
            try
            {
                return this.ReadFromFile<T>( xmlFilePath, decrypt );
            }
            catch
            {
                // We don't care about the cause of the file failure, just fall through to the registry..
            }

            // With deleteRegKeyAfterRead set, the registry value is handed to ReadValue with the
            // delete flag before decryption and deserialization run, so a later failure in either
            // step can leave the settings in neither store.
            return this.ReadFromRegistry<T>( upgradeCode, decrypt, useX86Registry, deleteRegKeyAfterRead );
        }

        /// <summary>
        /// Tries to load from file first, if that fails, tries to load from registry. Returns bool result indicating suceess or failure.
        /// </summary>
        /// <remarks>
        /// Note: To ensure all Runtime Parameter files can be read in the event of a failed patched installation the `useX86Registry` parameter may be required to be changed accordingly.
        /// </remarks>
        /// <typeparam name="T">Type derived from RuntimeParams</typeparam>
        /// <param name="xmlFilePath">File path to the Runtime Parameters saved location</param>
        /// <param name="upgradeCode"></param>
        /// <param name="loadResult">The load result i.e. typed loaded instance</param>
        /// <param name="decrypt">Indicate to try use the decryption/encryption or not</param>
        /// <param name="useX86Registry">(Optional) indicate to use the regular x32 Registry, or the alternative x64 Registry</param>
        /// <param name="deleteRegKeyAfterRead">(Optional) indicate if the target registry key to be deleted after read</param>
        /// <returns>TRUE when successful, otherwise FALSE, no exception is thrown when unable to load</returns>
        public virtual bool TryLoad<T>( string xmlFilePath, string upgradeCode, out T loadResult, bool decrypt = true, bool useX86Registry = false, bool deleteRegKeyAfterRead = false ) where T : RuntimeParams
        {
            try
            {
                // Any failure from both stores ends here as false with loadResult left null.
                loadResult = this.Load<T>( xmlFilePath, upgradeCode, decrypt, useX86Registry, deleteRegKeyAfterRead );
                return true;
            }
            catch
            {
                loadResult = default( T );
                return false;
            }
        }

        public virtual void Save( string xmlFilePath, string upgradeCode, bool encrypt = true, bool overwriteExistingFile = true, bool useX86Registry = false )
        {
            try
            {
                this.WriteToFile( xmlFilePath, encrypt, overwriteExistingFile );
            }
            catch
            {
                // We don't care about the cause of the file failure, just fall through to the registry..
            }

            // The registry copy is always written, even when the file write succeeded, so both
            // stores hold the settings after a successful Save.
            this.WriteToRegistry( upgradeCode, encrypt, useX86Registry );
        }

        public virtual bool TrySave( string xmlFilePath, string upgradeCode, bool overwriteExistingFile = true, bool useX86Registry = false, bool encrypt = true )
        {
            try
            {
                this.Save( xmlFilePath, upgradeCode, encrypt, overwriteExistingFile, useX86Registry );
                return true;
            }
            catch
            {
                return false;
            }
        }

        public virtual T ReadFromFile<T>( string xmlFilePath, bool decrypt = true ) where T : RuntimeParams
        {
            // Null, empty and whitespace-only paths are all rejected with ArgumentNullException.
            if( string.IsNullOrWhiteSpace( xmlFilePath ) )
            {
                throw new ArgumentNullException( "xmlFilePath", "Failed to read Runtime Parameters from file: file path not specified." );
            }
            if( !File.Exists( xmlFilePath ) )
            {
                throw new FileNotFoundException( "Failed to read Runtime Parameters from file: the file does not exist: " + xmlFilePath, xmlFilePath );
            }
            // With decrypt set, the whole file content must be the encrypted text; a plain XML
            // file fails to load this way.
            using( TextReader tr = new StringReader( decrypt ? DecryptStringHandler.decryptString( File.ReadAllText( xmlFilePath ) ) : File.ReadAllText( xmlFilePath ) ) )
            {
                // Deserializes as T, not as this instance's type; the root element must be
                // RuntimeParameters unless T declares another root.
                XmlSerializer deserializer = new XmlSerializer( typeof( T ) );
                return ( T )deserializer.Deserialize( tr );
            }
        }

        public virtual bool TryReadFromFile<T>( string xmlFilePath, out T result, bool decrypt = true ) where T : RuntimeParams
        {
            try
            {
                result = this.ReadFromFile<T>( xmlFilePath, decrypt );
                return true;
            }
            catch
            {
                result = default( T );
                return false;
            }
        }

        public virtual T ReadFromRegistry<T>( string upgradeCode, bool decrypt = true, bool useX86Registry = false, bool deleteAfterRead = false ) where T : RuntimeParams
        {
            if( string.IsNullOrWhiteSpace( upgradeCode ) )
            {
                throw new ArgumentNullException( "upgradeCode", "Failed to read Runtime Parameters from Registry: 'upgradeCode' not specified" );
            }
            Guid guid;
            // The upgrade code must parse as a GUID, in any format Guid.TryParse accepts, before
            // the registry is touched.
            if( !Guid.TryParse( upgradeCode, out guid ) )
            {
                throw new ArgumentException( "Failed to read Runtime Parameters from Registry: Upgrade Code '" + upgradeCode + "' is invalid" );
            }
            string xml = ProductRegistry.ReadValue( "RuntimeParameters", upgradeCode, useX86Registry, deleteAfterRead );
            if( decrypt )
            {
                xml = DecryptStringHandler.decryptString( xml );
            }
            using( TextReader tr = new StringReader( xml ) )
            {
                XmlSerializer deserializer = new XmlSerializer( typeof( T ) );
                return ( T )deserializer.Deserialize( tr );
            }
        }

        public virtual bool TryReadFromRegistry<T>( string upgradeCode, out T result, bool decrypt = true, bool useX86Registry = false, bool deleteAfterRead = false ) where T : RuntimeParams
        {
            try
            {
                result = this.ReadFromRegistry<T>( upgradeCode, decrypt, useX86Registry, deleteAfterRead );
                return true;
            }
            catch
            {
                result = default( T );
                return false;
            }
        }

        public virtual void WriteToFile( string xmlFilePath, bool encrypt = true, bool overwrite = true )
        {
            if( string.IsNullOrWhiteSpace( xmlFilePath ) )
            {
                throw new ArgumentNullException( "xmlFilePath", "Failed to write Runtime Parameters to file: file not specified" );
            }
            // Timestamp is set before serializing so the saved XML carries the time of this write;
            // calling Save sets it twice, once for the file and once for the registry, so the two
            // copies can differ slightly.
            Timestamp = DateTime.Now;
            string xml = ToXml();
            if( encrypt )
            {
                xml = DecryptStringHandler.encryptString( xml );
            }
            // An empty or whitespace result from serialization or encryption is treated as a
            // failure and nothing is written.
            if( !string.IsNullOrWhiteSpace( xml ) )
            {
                // The overwrite check runs before the try block, so this ArgumentException reaches
                // the caller as is rather than being wrapped in an IOException.
                if( File.Exists( xmlFilePath ) && !overwrite )
                {
                    throw new ArgumentException( "Failed to write Runtime Parameters to file: The file already exists, and overwrite is not allowed: " + xmlFilePath, "xmlFilePath" );
                }
                try
                {
                    // The parent folder is created only when the file is missing; Directory.Create
                    // does nothing if the folder already exists.
                    if( !File.Exists( xmlFilePath ) )
                    {
                        FileInfo file = new FileInfo( xmlFilePath );
                        file.Directory.Create();
                    }
                    File.WriteAllText( xmlFilePath, xml );
                }
                catch( Exception ex )
                {
                    // The whole exception, stack trace included, goes into the message, but it is
                    // not kept as the inner exception.
                    throw new IOException( string.Format( "Failed to write Runtime Parameters to file '{0}' [EX] {1}", xmlFilePath, ex ) );
                }
            }
            else
            {
                throw new FormatException( string.Format( "Failed to generate Runtime Parameters XML from the type '{0}'.", this.GetType() ) );
            }
        }

        public virtual bool TryWriteToFile( string xmlFilePath, bool encrypt = true, bool overwrite = true )
        {
            try
            {
                this.WriteToFile( xmlFilePath, encrypt, overwrite );
                return true;
            }
            catch
            {
                return false;
            }
        }

        public virtual void WriteToRegistry( string upgradeCode, bool encrypt = true, bool useX86Registry = false )
        {
            if( string.IsNullOrWhiteSpace( upgradeCode ) )
            {
                throw new ArgumentNullException( "upgradeCode", "Failed to write Runtime Parameters to Registry: 'upgradeCode' not specified." );
            }
            Guid guid;
            if( !Guid.TryParse( upgradeCode, out guid ) )
            {
                throw new ArgumentException( "Failed to write Runtime Parameters to Registry: Upgrade Code '" + upgradeCode + "' is invalid" );
            }
            // Set before ToXml so the registry copy records the moment of this write.
            Timestamp = DateTime.Now;
            string xml = ToXml();
            if( encrypt )
            {
                xml = DecryptStringHandler.encryptString( xml );
            }
            // An empty value is refused so the registry never stores a blank RuntimeParameters
            // entry.
            if( string.IsNullOrWhiteSpace( xml ) )
            {
                throw new InvalidOperationException( "Failed to write Runtime Parameters to Registry: no XML to write." );
            }
            try
            {
                ProductRegistry.WriteValue( "RuntimeParameters", xml, upgradeCode, useX86Registry );
            }
            catch( Exception ex )
            {
                // The original exception is kept as the inner exception, and its message is added
                // to the new one.
                throw new IOException( "Failed to write Runtime Parameters to Registry: " + ex.Message, ex );
            }
        }

        public virtual bool TryWriteToRegistry( string upgradeCode, bool encrypt = true, bool useX86Registry = false )
        {
            try
            {
                this.WriteToRegistry( upgradeCode, encrypt, useX86Registry );
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
