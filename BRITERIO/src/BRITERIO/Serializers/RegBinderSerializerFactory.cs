/*
 * Chooses a RegBinder serializer from a version number. Lock version 5 or key version 2 gets the
 * DataContract XML serializer, and any other value gets the BinaryFormatter one. These are the
 * same versions at which SecurityFactory switches to AES, so one version number picks both the
 * format and the cipher. Each call logs the type chosen.
 */
using BRITERIO.SecurityProviders;

namespace BRITERIO.Serializers
{
    /// <summary>
    /// Factory methods to get a preconstructed serializer object.
    /// </summary>
    static class RegBinderSerializerFactory
    {
        /// <summary>
        /// Defaults to 5; any other value, including 0, returns the BinaryFormatter-based
        /// serializer.
        /// </summary>
        internal static IRegBinderSerializer GetSerializerByLockVersion(int version = 5)
        {
            IRegBinderSerializer serializer;

            switch (version)
            {
                case 5:
                    serializer = new XmlRegBinderSerializer();
                    Support.Log.CurrentLog.Output($"Serializer type '{version}' requested [Xml]");
                    break;
                default:
                    serializer = new BinaryFormatterRegBinderSerializer();
                    Support.Log.CurrentLog.Output($"Serializer type '{version}' requested [BinaryFormatter]");
                    break;
            }

            return serializer;
        }

        /// <summary>
        /// Only key version 2 selects Xml; every other key version returns BinaryFormatter.
        /// </summary>
        internal static IRegBinderSerializer GetSerializerByKeyVersion(int version = 2)
        {
            IRegBinderSerializer serializer;

            switch (version)
            {
                case 2:
                    serializer = new XmlRegBinderSerializer();
                    Support.Log.CurrentLog.Output($"Serializer type '{version}' requested [Xml]");
                    break;
                default:
                    serializer = new BinaryFormatterRegBinderSerializer();
                    Support.Log.CurrentLog.Output($"Serializer type '{version}' requested [BinaryFormatter]");
                    break;
            }

            return serializer;
        }
    }
}
