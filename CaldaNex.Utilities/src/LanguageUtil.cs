using System;
using System.Resources;
using System.Reflection;

namespace CaldaNex.Utilities
{
	public sealed class LanguageUtil
	{
        public LanguageUtil(){}

        static private Object syncRoot = new Object();
        
        static private ResourceManager _resources = null;

        /// <summary>
        /// Built once on first use. The lock keeps two threads from each creating a separate
        /// manager.
        /// </summary>
        static private ResourceManager resources 
        {
            get 
            {
                lock (syncRoot)
                {
                    if( _resources==null )
                    {
                        _resources = new ResourceManager("CaldaNex.Utilities.Resources.UIResources", Assembly.GetExecutingAssembly());
                    }
                }
                return _resources;
            }
        }

        /// <summary>
        /// For a non-null key, this never returns null. When the lookup fails or has no entry, the
        /// key itself is returned, so a missing translation shows the key text. A null key is
        /// logged and null comes back.
        /// </summary>
        public static string GetString(string key) 
        {
            string str = null;
            
            try 
            {
                str = resources.GetString(key);
            }
            catch (ArgumentNullException en)
            {
                LogUtils.LogException(en);
            }
            catch (InvalidOperationException ei)
            {
                LogUtils.LogException(ei);
            }
            catch (MissingManifestResourceException em)
            {
                LogUtils.LogException(em);
            }
            catch (MissingSatelliteAssemblyException ems)
            {
                LogUtils.LogException(ems);
            }

            if ( str == null ) str = key;
            return str;
        }
	}
}
