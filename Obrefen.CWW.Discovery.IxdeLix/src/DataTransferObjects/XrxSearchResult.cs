using System;
using System.Collections;
using System.DirectoryServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Obrefen.CWW.Discovery.IxdeLix.DataTransferObjects
{
    /// <summary>
    /// Serialization is custom, so only the property dictionary travels. Through the parameterless
    /// constructor, properties stay null and enumeration throws.
    /// </summary>
    [Serializable()]
    public class TalriraSearchResult : System.Collections.IEnumerable, System.Runtime.Serialization.ISerializable
    {
        private TalriraResultPropertyCollection properties;

        public TalriraSearchResult()
        { }

        public TalriraSearchResult(SearchResult sr)
        {
            this.properties = new TalriraResultPropertyCollection(sr.Properties);
        }

        /// <summary>
        /// The key "Properties" must match the one written by GetObjectData, or deserialization
        /// fails.
        /// </summary>
        protected TalriraSearchResult(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : this()
        {
            this.properties = (TalriraResultPropertyCollection)info.GetValue("Properties", typeof(TalriraResultPropertyCollection));
        }

        public TalriraResultPropertyCollection Properties
        {
            get
            {
                return properties;
            }
            set
            {
                properties = value;
            }
        }

        /// <summary>
        /// Enumeration yields key/value pairs from the property dictionary, not the values alone.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return properties.GetEnumerator();
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Properties", properties, typeof(TalriraResultPropertyCollection));
        }
    }
}
