// Written from its callers (CWWLib's ConfigurationSet/Asset/MobilePrint.cs): the extension was not
// among the files; it copies the way the business layer's BusinessManager.CopyPropertiesTo does.
using System.Reflection;

namespace Obrefen.DeviceManagement.Data
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Copies every readable and writable property that T declares from source to dest, so a
        /// data object and a business object sharing the interface T take each other's values.
        /// </summary>
        public static void CopyPropertiesTo<T>(this T source, T dest)
        {
            foreach (PropertyInfo prop in typeof(T).GetProperties())
            {
                if (prop.CanRead && prop.CanWrite)
                    prop.SetValue(dest, prop.GetValue(source, null), null);
            }
        }
    }
}
