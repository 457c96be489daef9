using System;
using System.Reflection;
using Obrefen.DeviceManager.Interface;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.CWW.AssemblyLoader
{
    /// <summary>
    /// Wraps a plug-in IMeterProvider behind one class. As a MarshalByRefObject it can be called
    /// across AppDomain boundaries, which is why getMeterReads takes object rather than
    /// PrinterObject.
    /// </summary>
    public class AssemblyProcessor : MarshalByRefObject
    {
        private Assembly assembly;
        private IMeterProvider classInstance;

        public AssemblyProcessor()
        {
        }

        /// <summary>
        /// Failures never throw here. A bad file leaves assembly null, and a missing or failed
        /// class leaves classInstance null, so every later call returns null or does nothing.
        /// </summary>
        public void Load(string assemblyFileName, string className)
        {
            try
            {
                assembly = Assembly.LoadFrom(assemblyFileName);
                if (assembly != null)
                {
                    if (className == null)
                    {
                        // A null className means the first concrete class that implements
                        // IMeterProvider is used. Type order decides the choice when there is more
                        // than one.
                        className = GetMeterProviderClassName();
                    }
                    if (className == null)
                    {
                        return;
                    }
                    try
                    {
                        // CreateInstance returns null if the name is not found. A type that does
                        // not implement IMeterProvider throws on the cast, and that is caught
                        // below.
                        classInstance = (IMeterProvider)assembly.CreateInstance(className);
                    }
                    catch
                    {
                        classInstance = null;
                    }
                }
            }
            catch (Exception)
            {
                assembly = null;
            }
        }

        private string GetMeterProviderClassName()
        {
            String MeterName = null;
            if (assembly != null)
            {
                Type[] types = assembly.GetTypes();

                foreach (Type type in types)
                {
                    // The interface is matched by its full name, not by type identity. A copy of
                    // the interface loaded from another file still counts.
                    if (type.IsClass && !type.IsAbstract && type.GetInterface("Obrefen.DeviceManager.Interface.IMeterProvider") != null)
                    {
                        MeterName = type.FullName;
                        break;
                    }
                }
            }
            return MeterName;
        }

        public bool isValid()
        {
            try
            {
                bool validation = false;

                if (assembly != null)
                {
                    Type[] types = assembly.GetTypes();

                    foreach (Type type in types)
                    {
                        if (type.IsClass && !type.IsAbstract && type.GetInterface("Obrefen.DeviceManager.Interface.IMeterProvider") != null)
                        {
                            validation = true;
                            break;
                        }
                    }
                }

                return validation;
            }
            catch (Exception)
            {

                // Every failure, including a type that cannot be loaded from GetTypes, becomes the
                // same DMException, and the inner cause is dropped.
                throw new DMException("Invalid operation");
            }
        }

        public void init(string fileLocation)
        {
            try
            {
                if (classInstance != null)
                    classInstance.init(fileLocation);
            }
            catch (Exception)
            {

                throw new DMException("Invalid operation");
            }

        }
        public void uninit()
        {
            try
            {
                if (classInstance != null)
                    classInstance.uninit();
            }
            catch (Exception)
            {

                throw new DMException("Invalid operation");
            }
        }
        public object getDataFileNames()
        {
            try
            {
                object dataFiles = null;
                if (classInstance != null)
                {
                    return classInstance.getDataFileNames();
                }
                return dataFiles;
            }
            catch (Exception)
            {

                throw new DMException("Invalid operation");
            }
        }
        public MeterRead[] getMeterReads(object printer, DateTime EndDate)
        {
            try
            {
                MeterRead[] meterReads = null;
                if (classInstance != null)
                {
                    // A non-PrinterObject argument throws on this cast and is reported as
                    // DMException.
                    return classInstance.getMeterReads((PrinterObject)printer, EndDate);
                }
                return meterReads;
            }
            catch (Exception)
            {

                throw new DMException("Invalid operation");
            }
        }
    }
}
