using System.Configuration;

namespace NWebsec.Modules.Configuration
{
    public class RedirectUriElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new RedirectUriConfigurationElement();
        }

        /// <summary>
        /// Elements are keyed by their Uri value, not by position.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((RedirectUriConfigurationElement)element).RedirectUri;
        }

        public RedirectUriConfigurationElement this[int index]
        {
            get
            {
                return (RedirectUriConfigurationElement)BaseGet(index);
            }
            set
            {
                // Replaces in place: any element at the index is removed first, then the new one
                // is inserted at the same position.
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                BaseAdd(index, value);
            }
        }

        public void Add(RedirectUriConfigurationElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }

        public object[] GetAllKeys()
        {
            return BaseGetAllKeys();
        }

        /// <summary>
        /// Removes by the element's key, which is its RedirectUri.
        /// </summary>
        public void Remove(RedirectUriConfigurationElement element)
        {
            BaseRemove(GetElementKey(element));
        }

        public void Remove(string name)
        {
            BaseRemove(name);
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public int IndexOf(RedirectUriConfigurationElement element)
        {
            return BaseIndexOf(element);
        }

        public bool IsRemoved(RedirectUriConfigurationElement element)
        {
            return BaseIsRemoved(element);
        }
    }
}
