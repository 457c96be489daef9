// PluginMeter: part of the device configuration library (Obrefen.CWW.Discovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    public class PluginMeter
    {
        private readonly object _ctorArg4_3;

        private readonly string _ctorArg4_2;

        private readonly string _ctorArg4_1;

        private readonly string _ctorArg4_0;

        private readonly string _ctorArg3_2;

        private readonly string _ctorArg3_1;

        private readonly string _ctorArg3_0;

        public PluginMeter() { }

        public PluginMeter(string p0, string p1, string p2)
        {
            _ctorArg3_0 = p0;
            _ctorArg3_1 = p1;
            _ctorArg3_2 = p2;
        }

        public PluginMeter(string p0, string p1, string p2, object p3)
        {
            _ctorArg4_0 = p0;
            _ctorArg4_1 = p1;
            _ctorArg4_2 = p2;
            _ctorArg4_3 = p3;
        }

        /// <summary>The custom metering plug-in: the IMeterProvider of the assembly file (third argument), by the
        /// class named in the second argument (empty or null: the first that implements it).</summary>
        private Obrefen.CWW.AssemblyLoader.AssemblyProcessor m_provider;

        public Obrefen.DeviceManager.Interface.MeterRead[] getMeterReads(Obrefen.DeviceManager.Interface.PrinterObject printer, System.DateTime endDate)
        {
            return m_provider == null ? null : m_provider.getMeterReads(printer, endDate);
        }

        /// <summary>Loads the plug-in and initialises it with its data folder.</summary>
        public void init(string fileLocation)
        {
            string className = _ctorArg4_1 ?? _ctorArg3_1;
            m_provider = new Obrefen.CWW.AssemblyLoader.AssemblyProcessor();
            m_provider.Load(_ctorArg4_2 ?? _ctorArg3_2, string.IsNullOrEmpty(className) ? null : className);
            m_provider.init(fileLocation);
        }

        public void uninit()
        {
            if (m_provider != null)
                m_provider.uninit();
        }

        private bool? _assemblyLoaded;

        /// <summary>Whether the custom metering assembly named by the file path (third argument) loads (custom metering page).</summary>
        public bool AssemblyLoadedSuccessfully
        {
            get
            {
                if (_assemblyLoaded == null)
                {
                    try { System.Reflection.Assembly.LoadFrom(_ctorArg4_2 ?? _ctorArg3_2); _assemblyLoaded = true; }
                    catch (Exception) { _assemblyLoaded = false; }
                }
                return _assemblyLoaded.Value;
            }
        }

        /// <summary>Releases the meter; it holds no open resources of its own.</summary>
        public void Dispose()
        {
        }
    }
}
