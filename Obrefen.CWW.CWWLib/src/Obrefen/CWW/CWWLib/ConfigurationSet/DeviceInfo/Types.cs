using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.DeviceInfo
{
    /// <summary>
    /// Value types: copying one out of a collection and setting a property changes only the copy.
    /// </summary>
    public struct NetworkInterface
    {
        public string Description { get; set; }
        public string Speed { get; set; }
    }

    public struct OtherHardwareInterface
    {
        public string Interface { get; set; }
        public string Description { get; set; }
        public string Parameters { get; set; }
        /// <summary>
        /// Enabled is kept as display text here, while PrintProtocol.Enabled is a bool.
        /// </summary>
        public string Enabled { get; set; }
    }

    public struct ServiceSupported
    {
        public string Name { get; set; }
        public string Configured { get; set; }
        public string Status { get; set; }
    }

    public struct UsageCounter
    {
        /// <summary>
        /// Gets or sets a counter description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a counter outcome
        /// </summary>
        public long Count { get; set; }

        /// <summary>
        /// Gets or sets a counter measurement unit (e.g., seconds)
        /// </summary>
        public string Unit { get; set; }
    }

    public struct PrintProtocol
    {
        public string Protocol { get; set; }
        public string Description { get; set; }
        public string Parameters { get; set; }
        public bool Enabled { get; set; }
    }

    public struct OpenPort
    {
        public string Port { get; set; }
        public string Type { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A class rather than a struct, so ConsoleLines is null until it is assigned.
    /// </summary>
    public class ConsoleDisplay
    {
        /// <summary>
        /// Gets or sets a collection of string data from the Operator console, or LUI
        /// </summary>
        public List<string> ConsoleLines { get; set; }

        /// <summary>
        /// Gets or sets the number of vertical lines on the console.  Notice that this is the physical display,
        /// and doesn't include any lines that might be cut off, or accessed through scrolling
        /// </summary>
        public int ConsoleLineCount { get; set; }

        /// <summary>
        /// Gets or sets the physical number of horizontal characters on the console.  Notice that this value
        /// doesn't include any characters that might be clipped by display or accessible and discoverable
        /// through scrolling mechanisms.
        /// </summary>
        public int DisplayWidth { get; set; }

        /// <summary>
        /// Gets or sets which language the firmware is localized for
        /// </summary>
        public int Localization { get; set; }

        /// <summary>
        /// Gets or sets whether the device supports display remoting (e.g., can produce UI bitmap over HTTP)
        /// </summary>
        public bool IsConsoleImageSupported { get; set; }

        /// <summary>
        /// Gets or sets the URL that can access the remoting bitmap
        /// </summary>
        public string ConsoleImageUrl { get; set; }
    }
}
