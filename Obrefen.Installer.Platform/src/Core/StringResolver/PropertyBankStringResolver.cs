using Obrefen.Installer.Platform.Parameters.PropertyBank;

namespace Obrefen.Installer.Platform.Core.StringResolver
{
    /// <summary>
    /// Fills in property values from the bank; it does no translation.
    /// </summary>
    public class PropertyBankStringResolver<V> : IStringResolver
    {
        IPropertyBank<string, V> PropertyBank;

        public PropertyBankStringResolver(IPropertyBank<string, V> propertyBank)
        {
            this.PropertyBank = propertyBank;
        }

        #region IStringResolver Members

        public string Resolve(string enumString)
        {
            return this.PropertyBank.ResolveStringWithProperty(enumString);
        }

        #endregion
    }
}
