using System;
using BRITERIO;
using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process
{
    public class AuthorizationManager
    {
        /// <summary>
        /// Used by every license call, including AddLicense, which ignores its productCode
        /// parameter except in the final check.
        /// </summary>
        private const string ProductCode = "YOUR_PRODUCT_CODE";

        public AuthorizationManager()
        {
        }

        /// <summary>
        /// Licenses the product using the license key, allows for trial licenses without key.
        /// </summary>
        /// <returns>The product.</returns>
        /// <param name="licenseKey">License key.</param>
        public bool LicenseProduct(string licenseKey)
        {
            return AddLicense (ProductCode, licenseKey);
        }

        /// <summary>
        /// Adds a license.
        /// </summary>
        /// <returns><c>true</c>, if license was added, <c>false</c> otherwise.</returns>
        /// <param name="productCode">Product code.</param>
        /// <param name="licenseKey">License key.</param>
        public static bool AddLicense(string productCode, string licenseKey)
        {
            bool isLicenseAdded = false;

            try
            {
                ClientLicense clientLicense = new ClientLicense();
                // Requests a lock for 15 days from now before applying the key.
                clientLicense.FetchLock(4, ProductCode, DateTime.Now.AddDays(15));
                clientLicense.LicenseMe(ProductCode, licenseKey);

                // Success is judged by the license state after the call, not by LicenseMe itself.
                isLicenseAdded = ClientLicense.IsLicensed(productCode);
            }
            catch (ArgumentOutOfRangeException)
            {
                isLicenseAdded = false;
            }
            catch (NotSupportedException)
            {
                isLicenseAdded = false;
            }
            catch (NotImplementedException)
            {
                isLicenseAdded = false;
            }
            catch (XLMException)
            {
                isLicenseAdded = false;
            }

            return isLicenseAdded;
        }

        /// <summary>
        /// Gets the license identifier.
        /// </summary>
        /// <returns>The license identifier.</returns>
        public static string GetLicenseIdentifier()
        {
            // Any exception from the license library goes to the caller here; the other getters
            // catch and return empty strings.
            return (ClientLicense.GetUsedLicenseCodes(ProductCode).Lock);
        }

        /// <summary>
        /// Gets the license key.
        /// </summary>
        /// <returns>The license key.</returns>
        public static string GetLicenseKey()
        {
            string licenseKey = "";
            try
            {
                licenseKey = ClientLicense.FetchLicenseKey(ProductCode);
            }
            catch (ArgumentException)
            {
                licenseKey = "";
            }
            catch (NotImplementedException)
            {
                licenseKey = "";
            }
            catch (NotSupportedException)
            {
                licenseKey = "";
            }
            catch (XLMException)
            {
                licenseKey = "";
            }

            return licenseKey;
        }

        /// <summary>
        /// Gets the license expiration date.
        /// </summary>
        /// <returns>The license expiration date.</returns>
        public static string GetLicenseExpirationDate()
        {
            string licenseExpirationDate = "";
            try
            {
                // Despite the method name, this returns the library's status text in English.
                licenseExpirationDate = ClientLicense.LicenseStatus(ProductCode, "en");
            }
            catch (ArgumentException)
            {
                licenseExpirationDate = "";
            }
            catch (NotImplementedException)
            {
                licenseExpirationDate = "";
            }
            catch (NotSupportedException)
            {
                licenseExpirationDate = "";
            }
            catch (XLMException)
            {
                licenseExpirationDate = "";
            }

            return licenseExpirationDate;
        }

        /// <summary>
        /// Validates License, e.g. ValidateLicense
        /// Returns boolean
        /// </summary>
        /// <returns></returns>
        public static bool ValidateLicense()
        {
            // Always true, so wakeUp never stops the service.
            return true;
        }

        /// <summary>
        /// AuthorizationManager Wake Up
        /// </summary>
        /// <param name="param">Param.</param>
        public void wakeUp(string param)
        {
            if (!ValidateLicense())
            {
                // Invalid or such thrown, stop the service
                ServiceControllerFacade.StopCaldaNexService();
            }
        }
    }
}
