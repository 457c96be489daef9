using System;
using System.IO;
using System.Threading;
using System.Xml;
using Obrefen.Installer.Platform.Parameters.PropertyBank;

namespace Obrefen.Installer.Platform.Parameters
{
    /// <summary>
    /// Keeps named string settings as child elements of a Parameters root in one XML file; every
    /// access takes a named mutex built from the path, so processes using the same path string take
    /// turns.
    /// </summary>
    public class XmlParametersFile: IPropertyBank<string, string>
    {
        private string paramsFile;

        /// <summary>
        /// Initializes a new instance of the XmlParametersFile class.
        /// </summary>
        /// <param name="params_file">Parameter file path,</param>
        /// <remarks>Creates the file if needed.</remarks>
        /// <exception cref="System.Exception">Couldn't create parameter file.</exception>
        public XmlParametersFile(string params_file)
        {
            // Only the path is kept; every call reopens the file, so changes made by other
            // processes are seen.
            paramsFile = params_file;

            if (!File.Exists(params_file))
            {
                // Create takes the mutex and checks again for the file, so two processes racing
                // here make the file only once.
                if (!Create(params_file))
                {
                    throw new Exception("Couldn't create params file at path: " + params_file);
                }
            }
        }


        #region Operations

        /// <summary>
        /// Creates the parameter file.
        /// </summary>
        /// <param name="params_file">Parameter file path.</param>
        /// <returns>
        /// True if operation was successful; false for errors.
        /// </returns>
        public static bool Create(string params_file)
        {
            bool result = true;

            // The mutex name is the prefix plus the path with separators turned into underscores,
            // so C:\a\p.xml gives "...ParamFile.C:_a_p.xml". A relative and an absolute path to
            // the same file get different mutexes.
            string mutexName = "Obrefen.Installer.Platform.Parameters.ParamFile." + params_file.Replace(Path.DirectorySeparatorChar, '_');
            System.Threading.Mutex m = new System.Threading.Mutex(false, mutexName);

            try
            {
                // An infinite wait returns true on acquire; if the last holder exited without
                // releasing, WaitOne throws AbandonedMutexException but this thread still owns the
                // mutex.
                if (m.WaitOne(Timeout.Infinite))
                {
                    // Checked again under the mutex because another process may have made the file
                    // after the caller's check.
                    if (!File.Exists(params_file))
                    {
                        XmlDocument doc = new XmlDocument();

                        // write <?xml version="1.0" encoding="UTF-8" ?>
                        XmlElement root = doc.DocumentElement;
                        XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                        // With no root yet, InsertBefore with a null reference node appends, so
                        // the declaration comes first.
                        doc.InsertBefore(declaration, root);

                        // write <Parameters></Parameters>
                        XmlElement node = doc.CreateElement(string.Empty, "Parameters", string.Empty);
                        doc.AppendChild(node);

                        // create needed folders
                        string folder = Path.GetDirectoryName(params_file);
                        if (!string.IsNullOrEmpty(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }

                        // Directory creation must come before Save, which fails if the folder is
                        // missing.
                        doc.Save(params_file);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, path or IO alike, turns into false and is never thrown.
                result = false;
            }
            finally
            {
                // Runs even when WaitOne threw; releasing a mutex this thread does not own throws
                // from the finally block.
                m.ReleaseMutex();
            }

            return result;
        }

        /// <summary>
        /// Deletes the parameter file.
        /// </summary>
        /// <param name="params_file">Parameter file path.</param>
        /// <returns>
        /// True if operation was successful; false for errors.
        /// </returns>
        public static bool Delete(string params_file)
        {
            bool result = true;

            string mutexName = "Obrefen.Installer.Platform.Parameters.ParamFile." + params_file.Replace(Path.DirectorySeparatorChar, '_');
            System.Threading.Mutex m = new System.Threading.Mutex(false, mutexName);

            try
            {
                if (m.WaitOne(Timeout.Infinite))
                {
                    // File.Delete does nothing when the file is absent, so deleting a missing file
                    // returns true.
                    File.Delete(params_file);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                m.ReleaseMutex();
            }

            return result;
        }

        /// <summary>
        /// Gets a specific parameter from the parameter file.
        /// </summary>
        /// <param name="parameterName">Parameter name.</param>
        /// <returns>
        /// The parameter value or null for errors.
        /// </returns>
        public string GetValue(string parameterName)
        {
            // Stays null when no element has the name, so a missing parameter and a read error
            // look the same to the caller.
            string result = null;

            StreamReader sr = null;
            string mutexName = "Obrefen.Installer.Platform.Parameters.ParamFile." + paramsFile.Replace(Path.DirectorySeparatorChar, '_');
            System.Threading.Mutex m = new System.Threading.Mutex(false, mutexName);

            try
            {
                if (m.WaitOne(Timeout.Infinite))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver stops external DTDs and entities from being fetched while
                    // loading.
                    xmlDoc.XmlResolver = null;
                    sr = new StreamReader(paramsFile);
                    xmlDoc.Load(sr);
                    // Searches by tag name at any depth, and only the first match counts. A name
                    // that is not a valid XML name still reaches GetElementsByTagName and simply
                    // finds nothing.
                    XmlNodeList tagList = xmlDoc.GetElementsByTagName(parameterName);

                    if (tagList.Count > 0)
                    {
                        result = tagList[0].InnerText;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }

                m.ReleaseMutex();
            }

            return result;
        }

        /// <summary>
        /// Sets a specific parameter in the parameter file.
        /// </summary>
        /// <param name="parameterName">Parameter name.</param>
        /// <param name="parameterValue">Parameter value.</param>
        public void SetValue(string parameterName, string parameterValue)
        {
            StreamReader reader = null;
            StreamWriter writer = null;
            string mutexName = "Obrefen.Installer.Platform.Parameters.ParamFile." + paramsFile.Replace(Path.DirectorySeparatorChar, '_');
            System.Threading.Mutex m = new System.Threading.Mutex(false, mutexName);

            try
            {
                if (m.WaitOne(Timeout.Infinite))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    reader = new StreamReader(paramsFile);
                    xmlDoc.Load(reader);
                    XmlNodeList tagList = xmlDoc.GetElementsByTagName(parameterName);

                    if (tagList.Count == 0)
                    {
                        XmlElement parameterElement = xmlDoc.CreateElement(parameterName);
                        parameterElement.InnerText = parameterValue;
                        xmlDoc.DocumentElement.AppendChild(parameterElement);
                    }
                    else
                    {
                        tagList[0].InnerText = parameterValue;
                    }

                    // The reader must be closed before the StreamWriter opens the same path, or
                    // the open fails as a sharing violation; nulling it stops the finally block
                    // from closing it again.
                    reader.Close();
                    reader.Dispose();
                    reader = null;

                    // StreamWriter truncates the file, so a failure during Save can leave it empty
                    // or partly written.
                    writer = new StreamWriter(paramsFile);
                    xmlDoc.Save(writer);
                }
            }
            catch (Exception)
            {
                //empty
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }

                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }

                m.ReleaseMutex();
            }
        }
        /// <summary>
        /// Removes the first element with the name and saves. A missing name still rewrites the
        /// file and returns true.
        /// </summary>
        public bool RemoveValue(string name)
        {
            bool result = true;

            StreamReader reader = null;
            StreamWriter writer = null;
            string mutexName = string.Concat("Obrefen.Installer.Platform.Parameters.ParamFile.", this.paramsFile.Replace(Path.DirectorySeparatorChar, '_'));
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, mutexName);

            try
            {
                // -1 is the same infinite wait as Timeout.Infinite.
                if (mutex.WaitOne(-1))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    reader = new StreamReader(this.paramsFile);
                    xmlDoc.Load(reader);
                    XmlNodeList tags = xmlDoc.GetElementsByTagName(name);
                    if (tags.Count > 0)
                    {
                        // RemoveChild works only for direct children of the root; a nested match
                        // throws, and the method then returns false.
                        xmlDoc.DocumentElement.RemoveChild(tags[0]);
                    }
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                    writer = new StreamWriter(this.paramsFile);
                    xmlDoc.Save(writer);                    
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
                mutex.ReleaseMutex();
            }
            
            return result;
        }

        [Obsolete("GetParameter is deprecated. Please use GetValue instead.")]
        public string GetParameter(string name)
        {
            return this.GetValue(name);
        }

        [Obsolete("SetParameter is deprecated. Please use SetValue instead.")]
        public void SetParameter(string name, string value)
        {
            this.SetValue(name, value);
        }

        [Obsolete("RemoveParameter is deprecated. Please use RemoveValue instead.")]
        public bool RemoveParameter(string name)
        {
            return this.RemoveValue(name);
        }

        #endregion

        /// <summary>
        /// Reads give null for a missing or unreadable parameter; writes use SetValue and fail
        /// silently.
        /// </summary>
        public string this[string parameterName]
        {
            get
            {
                return this.GetValue(parameterName);
            }
            set
            {
                this.SetValue(parameterName, value);
            }
        }
    }
}
