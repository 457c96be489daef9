using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Parameters.PropertyBank
{
    /// <summary>
    /// Items are looked up by key only; the interface offers no way to enumerate or remove entries,
    /// so callers must already know the keys they need.
    /// </summary>
    public interface IPropertyBank<TKey, TValue> //It is not necessarily to support IEnumerable<> as we're storing references of objects hence we can easily access items by using their keys
    {        
        /// <summary>
        /// Retrieve the value of the parameter with the specified name.
        /// </summary>
        /// <param name="propertyName">The name of the propertyName.</param>
        /// <returns>The value of the specified propertyName.</returns>
        TValue GetValue(TKey propertyName);

        /// <summary>
        /// Assigns a value to the specified propertyName.
        /// </summary>
        /// <param name="propertyName">The name of the propertyName.</param>
        /// <param name="propertyValue">The value to be assigned to the propertyName.</param>
        void SetValue(TKey propertyName, TValue propertyValue);
    }
}
