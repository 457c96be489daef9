namespace Obrefen.CWW.CWWLib
{
    using Obrefen.DotNetLib.Print;
    using Obrefen.Scheduler;

    /// <summary>Base interface defines functions exposed to interface layer, including CPPUI and Web UI. </summary>
    public interface IBase
    {
        /// <summary>Gets the application capabilities that control GUI elements, functionality, etc.</summary>
        ApplicationEntitlement AppCapabilities
        {
            // Read-only, so callers cannot change the entitlements through this interface.
            get;
        }

        /// <summary>Gets a value indicating whether this application is a Pro.</summary>
        /// Using ParameterDictionary, this will be in a named property that may not exist (exception) or has the wrong value (exception)
        bool CWWPro
        {
            // Implementations may read this from a named parameter, which can be missing or hold a
            // value of the wrong type, and reading it may then throw instead of returning false.
            get;
        }

        /// <summary> The info for the device that we are dealing with </summary>
        Obrefen.CWW.Discovery.CXrxDeviceInfo DeviceInfo
        { get; set; }

        /// <summary>Gets discovery database dsn, usually "DiscoDb"</summary>
        string DiscoDsn
        {
            // Read-only and kept apart from Dsn, because discovery data sits in its own database.
            get;
        }

        /// <summary>Gets database dsn, usually cwwdb.</summary>
        string Dsn
        {
            // Read-only, so a caller can't point the interface at another database after setup.
            get;
        }

        /// <summary>Gets disabled device custom column</summary>
        /// <returns>Custom Column</returns>
        string getDisabledCustomColumns();

        /// <summary>Gets enabled device custom column</summary>
        /// <returns>Custom Column</returns>
        string getEnabledCustomColumns();

        /// <summary>Gets groupComment based on Group ID</summary>
        /// <param name="LangID"> Language </param>
        /// <param name="currentGroupID"> Group ID </param>
        /// <returns> Name </returns>
        string getGroupComment(string LangID, int currentGroupID);

        /// <summary>Given a group id returns the group name</summary>
        /// <param name="LangID">Language</param>
        /// <param name="iCurrentGroupID">group id</param>
        /// <param name="blComplete">get the name string and the group path and fully qualified domain </param>
        /// <returns>group name</returns>
        string getGroupName(string LangID, int iCurrentGroupID, bool blComplete);

        /// <summary> Convert marker id to string. </summary>
        /// <param name="LangID">language to use when getting the stringsfrom the resource manager</param>
        /// <param name="markerUnit">marker unit id to be converted</param>
        /// <returns>the name of the marker requested</returns>
        string getMarkerUnitString(string LangID, int markerUnit);

        /// <summary> Convert Port type to string. Port type is enum type defined in Dotnet lib. </summary>
        /// <param name="enumPortType">PortType that would like to convert to string.</param>
        /// <param name="LangID">language that string in.</param>
        /// <returns>String of the port type. Default value is /SDE_UNDEFINED/ </returns>
        string GetPortTypeNames(PortType enumPortType, string LangID);

        /// <summary>Gets scheduler object, instance of CPPUI</summary>
        /// <returns>BradaVia in CPPUI/XrxLib</returns>
        BradaVia getScheduler();

        /// <summary> Convert marker capacity level to string. </summary>
        /// <param name="LangID">language to use when getting the stringsfrom the resource manager</param>
        /// <param name="severityLevel">marker capacity level id to be converted</param>
        /// <returns>the severity requested</returns>
        string GetSeverityLevelString(string LangID, int severityLevel);

        /// <summary> Gets the language string based on the name of string enum and current Language.</summary>
        /// <param name="enumName"> Name of string enum</param>
        /// <returns> Language string</returns>
        string getString(string enumName);

        /// <summary> Gets more device communication parameters, simple timeut/retries
        /// and host name to IP conversions.
        /// </summary>
        IGlobalSettings GS
        { get; set; }

        /// <summary> Gets a value indicating whether device is in backout mode.</summary>
        /// <returns> True - Device is in back out mode </returns>
        bool isBlackout();

        /// <summary> Gets and Sets LangID </summary>
        string LangID
        { get; set; }

        /// <summary> Gets and Sets LangObject </summary>
        LanguageDictionary LangObject
        { get; set; }

        /// <summary>Gets Logger object</summary>
        ErrorLog Logger
        {
            // Only a getter is exposed, so callers share the logger the implementation owns rather
            // than swapping it.
            get;
        }

        /// <summary>Gets a value indicating whether Verbose is enabled/disabled.</summary>
        /// <remarks>Determines if the debug output is written to gIOLog.his (true) or if only error messages are written to gIOLog.his (false).</remarks>
        bool Verbose
        {
            // When this is false, only error messages are written to the log, so debug output
            // depends on this flag.
            get;
        }
    }
}
