using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core {
    /// <summary>
    /// Static helpers that sort an install into fresh, upgrade, same version, downgrade or
    /// undetermined, and show the prompt that fits each case.
    /// </summary>
    public class ProductTests : LoggingClass {

        #region --enum definition--
        
        /// <summary>
        /// Undetermined covers every failure path, so callers can treat it as "do not proceed"
        /// without catching exceptions.
        /// </summary>
        public enum UpgradeType { FreshInstall, Upgrade, Samegrade, Downgrade, Undetermined };
        #endregion --enum definition--

        #region --Method - DetermineUpgradeType()--
        /// <summary>
        /// Determine the upgrade type, given the UpgradeCode and DistroedProductVersion.
        /// </summary>
        /// <param name="UpgradeCode"></param>
        /// <param name="DistroedProductVersion"></param>
        /// <returns></returns>
        public static UpgradeType DetermineUpgradeType(string UpgradeCode, string DistroedProductVersion, ref List<string> ProductCodes) {
            // ProductCodes is only assigned once related products are found, so on FreshInstall or
            // early failure the caller's list stays as it was passed in.
            logger.Output("[DetermineUpgradeType]overload");
            logger.Output("UpgradeCode: " + UpgradeCode);
            logger.Output("DistroedProductVersion: " + DistroedProductVersion);
            try {
                //---
                List<string> existingProducts = new List<string>();
                // The upgrade code can match several installed product codes, and existingProducts
                // receives all of them.
                if(!MSI.IsProductInstalled(UpgradeCode, ref existingProducts)) {
                    //---
                    logger.Output("No related product found");
                    return ProductTests.UpgradeType.FreshInstall;
                } else {
                    // Installed but with no product codes listed means there is nothing to read a
                    // version from, so the result cannot be classed.
                    if(existingProducts.Count <= 0) {
                        logger.OutputError("Something is on machine,cannot determine related products");
                        return ProductTests.UpgradeType.Undetermined;
                    }
                    ProductCodes = existingProducts;
                    foreach(var item in existingProducts) {
                        logger.OutputImportant("Related Product: " + item);
                    }
                    // Only the first related product's version is compared, so with several
                    // related products the order the list comes back in decides the outcome.
                    string installedProductVersion = MSI.GetProductInfo(existingProducts[0], MSI.ProductInfo.VersionString);
                    if(string.IsNullOrEmpty(installedProductVersion)) {
                        logger.OutputError("Unable to determine the existing product version");
                        return ProductTests.UpgradeType.Undetermined;
                    }
                    logger.Output("Installed product version: " + installedProductVersion);
                    // System.Version needs two to four numeric parts, so "1.2.3" parses but "1" or
                    // "1.2-beta" throws and is caught below as Undetermined. Missing parts compare
                    // as lower, so 1.2 is less than 1.2.0.
                    Version existingProduct = new Version(installedProductVersion);
                    Version newProduct = new Version(DistroedProductVersion);
                    // The comparison goes part by part, so 2.10.0 is newer than 2.9.5 even though
                    // a plain string comparison would order them the other way.
                    if(newProduct > existingProduct) {
                        logger.Output("Upgrade determined");
                        return ProductTests.UpgradeType.Upgrade;
                    } else if(newProduct == existingProduct) {
                        logger.Output("Samegrade determined");
                        return ProductTests.UpgradeType.Samegrade;
                    } else {
                        logger.Output("Downgrade determined");
                        return ProductTests.UpgradeType.Downgrade;
                    }
                }
            } catch(Exception ex) {
                // A null or badly formed DistroedProductVersion, or an MSI query failure, ends
                // here and falls through to Undetermined.
                logger.OutputError("[Determine]exception: " + ex.Message);
            }

            return UpgradeType.Undetermined;
        }
        #endregion --Method - DetermineUpgradeType()--

        #region --Demthod - ShowDefaultUpgradeDialogs()--
        /// <summary>
        /// Standard message dialog responses based on the upgrade type in the parent window.
        /// </summary>
        /// <param name="ThisInstall">the upgrade type</param>
        /// <param name="ProductName">product name</param>
        /// <param name="ParentWindow">the parent window</param>
        /// <returns></returns>
        public static bool ShowDefaultUpgradeDialogs(ProductTests.UpgradeType ThisInstall, string ProductName, IWin32Window ParentWindow = null) {
            // Same as the three-argument call with SilentInstall false, so an upgrade always asks
            // the user.
            return ShowDefaultUpgradeDialogs(ThisInstall, ProductName, false, ParentWindow);
        }
        /// <summary>
        /// Standard message dialog responses based on the upgrade type in the parent window.
        /// </summary>
        /// <param name="ThisInstall">the upgrade type</param>
        /// <param name="ProductName">product name</param>
        /// <param name="SilentInstall">is this a silent install?</param>
        /// <param name="ParentWindow">the parent window parent window</param>
        /// <returns></returns>
        public static bool ShowDefaultUpgradeDialogs(ProductTests.UpgradeType ThisInstall, string ProductName, bool SilentInstall, IWin32Window ParentWindow = null) {
            // Returns true only when setup should go on: a fresh install, or an upgrade that is
            // silent or that the user confirmed. Every other type returns false.
            if(ThisInstall == ProductTests.UpgradeType.FreshInstall) {
                return true;
            } else if(ThisInstall == ProductTests.UpgradeType.Upgrade) {
                // Silent installs take the upgrade without asking.
                if(SilentInstall) {
                    return true;
                }
                else if(Dialogs.DialogResponse(string.Format(Internationalization.Core.GetStringFromEnum("SDE_SETUP_WILL_PERFORM4"), ProductName),
                    ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo, Platform.Core.Properties.Resources.MB_Question, ParentWindow) == DialogResult.No) {
                    // Only an explicit No cancels. Any other dialog result counts as consent.
                    return false;
                }
                else return true;
            } else if(ThisInstall == ProductTests.UpgradeType.Downgrade) {
                // Downgrade, same version and undetermined never continue. In silent mode they
                // return false with no message shown.
                if(!SilentInstall) {
                    Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_ALREADY_NEWER_VERSION1"), ParentWindow);
                }
            } else if(ThisInstall == ProductTests.UpgradeType.Samegrade) {
                if(!SilentInstall) {
                    Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_IDENTICAL_VERSION_FMTSTR"), ProductName), ParentWindow);
                }
            } else if(ThisInstall == ProductTests.UpgradeType.Undetermined) {
                if(!SilentInstall) {
                    Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_INSTALLER_DETECTED_FMTSTR"), ProductName), ParentWindow);
                }
            }
            return false;
        }
        /// <summary>
        /// Standard message dialog responses based on the upgrade type in the parent window.
        /// </summary>
        /// <param name="ThisInstall">the upgrade type</param>
        /// <param name="ProductName">product name</param>
        /// <param name="SilentInstall">is this a silent install?</param>
        /// <param name="ParentWindow">the parent window parent window</param>
        /// <returns></returns>
        public static bool ShowDefaultUpgradeDialogs(ProductTests.UpgradeType ThisInstall, string ProductName, bool SilentInstall,  System.Drawing.Icon Icon, FormStartPosition thisPosition, IWin32Window ParentWindow = null) {
            // Same rules as the overload above. This one passes a custom icon and start position
            // on to the dialogs.
            if (ThisInstall == ProductTests.UpgradeType.FreshInstall)
            {
                return true;
            }
            else if (ThisInstall == ProductTests.UpgradeType.Upgrade)
            {
                if (SilentInstall)
                {
                    return true;
                }
                else if (Dialogs.DialogResponse(string.Format(Internationalization.Core.GetStringFromEnum("SDE_SETUP_WILL_PERFORM4"), ProductName),
                    ObrefenMessageBox.ObrefenMessageBoxButtons.YesNo, Icon, Platform.Core.Properties.Resources.MB_Question, thisPosition, ParentWindow) == DialogResult.No)
                {
                    return false;
                }
                else return true;
            }
            else if (ThisInstall == ProductTests.UpgradeType.Downgrade)
            {
                if (!SilentInstall)
                {
                    Dialogs.DialogError(Internationalization.Core.GetStringFromEnum("SDE_ALREADY_NEWER_VERSION1"), Icon, ParentWindow);
                }
            }
            else if (ThisInstall == ProductTests.UpgradeType.Samegrade)
            {
                if (!SilentInstall)
                {
                    Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_IDENTICAL_VERSION_FMTSTR"), ProductName), Icon, ParentWindow);
                }
            }
            else if (ThisInstall == ProductTests.UpgradeType.Undetermined)
            {
                if (!SilentInstall)
                {
                    Dialogs.DialogError(string.Format(Internationalization.Core.GetStringFromEnum("SDE_INSTALLER_DETECTED_FMTSTR"), ProductName), Icon, ParentWindow);
                }
            }
            return false;
        }
        #endregion --Demthod - ShowDefaultUpgradeDialogs()--
    }
}
