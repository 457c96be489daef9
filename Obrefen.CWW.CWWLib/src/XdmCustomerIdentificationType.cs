using System;
using System.Reflection;

using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
    [Serializable()]
    public class XdmCustomerIdentificationType : Obrefen.GALDELOR.RemoteDeviceManagement.CustomerIdentificationType
    {
        private string chargebackName;

        public string ChargebackName
        {
            get { return chargebackName; }
            set { chargebackName = value; }
        }

        private string fileStore;

        public string FileStore
        {
            get { return fileStore; }
            set { fileStore = value; }
        }

        private bool mobileEnabled = false;

        public bool MobileEnabled
        {
            get { return mobileEnabled; }
            set { mobileEnabled = value; }
        }
        
        /// <summary>
        /// Copies every public property of the base type by reflection, so the result drops
        /// ChargebackName, FileStore and MobileEnabled.
        /// </summary>
        public CustomerIdentificationType GetCustomerIdentificationType()
        {
            var customerIdentificationType = new CustomerIdentificationType();
            // A property without a public setter makes SetValue throw, so every base property must
            // stay writable.
            foreach (PropertyInfo prop in typeof(CustomerIdentificationType).GetProperties())
            {
                prop.SetValue(customerIdentificationType, prop.GetValue(this, null), null);
            }
            return customerIdentificationType;
        }
    }    
}
