namespace Obrefen.CWW.CWWLib
{
    using System;

    /// <summary>
    /// Interface for accessing the global settings table
    /// </summary>
    internal interface IGlobalSettingsDB
    {
        /// <summary>
        /// Updates a given name/value pair
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns>False if no records were affected</returns>
        bool UpdateValue(string name, string value);

        /// <summary>
        /// The type says how the value string is to be taken when it is stored; returns false as
        /// the overload above does.
        /// </summary>
        bool UpdateValue(string name, string value, Type type);

        /// <summary>
        /// Returns an untyped object, so callers must cast it and be ready for a missing name.
        /// </summary>
        object GetValueByName(string name);
    }
}
