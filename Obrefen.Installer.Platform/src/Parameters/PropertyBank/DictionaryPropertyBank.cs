using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Parameters.PropertyBank
{
    /// <summary>
    /// Wraps the given dictionary itself without copying it, so changes go both ways.
    /// </summary>
    public class DictionaryPropertyBank<TKey, TValue> : IPropertyBank<TKey, TValue>
    {
        /// <summary>
        /// The initializer is replaced by the constructor, so a null argument leaves the bank null.
        /// </summary>
        private Dictionary<TKey, TValue> PropertyBank = new Dictionary<TKey, TValue> ();

        public DictionaryPropertyBank(Dictionary<TKey, TValue> dictionary)
        {
            this.PropertyBank = dictionary;
        }

        public TValue GetValue(TKey propertyName)
        {
            // A missing key throws KeyNotFoundException, which placeholder resolution catches.
            return this.PropertyBank[propertyName];
        }

        public void SetValue(TKey propertyName, TValue propertyValue)
        {
            this.PropertyBank[propertyName] = propertyValue;                
        }
    }
}
