using System;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.GlobalSettings;



namespace Obrefen.DeviceManagement.Entities.GlobalSettings
{
    #region GlobalSettings Namespace Classes

    /// <summary>
    /// Generic Key Value Property
    /// </summary>
    public class GlobalSetting : IGlobalSetting
    {
        /// <summary>
        /// Converts the stored string to the type named in gs_type, then casts to T; e.g. "30" with
        /// "System.Int32" read as Value&lt;int&gt;() gives 30.
        /// </summary>
        public T Value<T>() 
        { 
            // Throws if gs_type names no loadable type, the string does not convert, or T differs
            // from that type.
            return (T)Convert.ChangeType(gs_value, Type.GetType(gs_type));
        }

        #region IGlobalSetting Members

        public bool IsNew
        {
            get;
            set;
        }

        public int gs_id
        { 
            get; 
            set; 
        }

        public string gs_name
        { 
            get; 
            set; 
        }

        public string gs_value
        {
            get;
            set;
        }

        public string gs_type
        {
            get; 
            set; 
        }

        public bool gs_restorable
        {
            get;
            set;
        }
        #endregion
    }

    #endregion
}
