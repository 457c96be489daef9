using Newtonsoft.Json.Serialization;

namespace Obrefen.ZendeNex.Utility.Helpers
{
    public class LowercaseContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Override to change json result to lower case
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        protected override string ResolvePropertyName(string propertyName)
        {
            return propertyName.ToLower();
        }
    }
}
