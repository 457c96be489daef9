using System;
using System.Management;
using System.Net.NetworkInformation;
using CaldaNex.Process.ADFF;
using Obrefen.CWW.CWWLib;
using System.Linq;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.Xml;

namespace CaldaNex.Process
{
    /// <summary>
    /// Each getter copies fields from one site package; a null inner object gives
    /// NullReferenceException, which none of the catches handle.
    /// </summary>
    public class HostSystemDataADFF : ApplicationDataExportADFF
    {
        /// <summary>
        /// Get indentity information from XDM
        /// </summary>
        /// <param name="deviceManagerStatusPkg">GALDELOR DeviceStatusPkg received from XDM</param>
        /// <returns>ADFF identity object</returns>
        public Identity GetIdentity(DeviceManagerStatusPkgType deviceManagerStatusPkg)
        {
            if (deviceManagerStatusPkg == null)
            {
                throw new ArgumentNullException("deviceManagerStatusPkg object is null");
            }

            try
            {
                Identity identity = new Identity();
                // The initial MAC address serves as the host ID and is also reported as the
                // adapter MAC below.
                identity.HostID = deviceManagerStatusPkg.siteInfo.siteNetworkInfo.macAddressInitial;
                identity.Description = deviceManagerStatusPkg.siteInfo.siteIdentification.siteName;

                return identity;
            }
            catch (System.IO.IOException ioEx)
            {
                Logger.logError("Exception on IdentityADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "IdentityADFF");
                return null;
            }
            catch (System.ArgumentException argEx)
            {
                Logger.logError("Exception on IdentityADFF for : " + _applicationDisplayName + "\n" + argEx.Message, argEx, "IdentityADFF");
                return null;
            }
            catch (System.Xml.XmlException xmlEx)
            {
                Logger.logError("Exception on IdentityADFF for : " + _applicationDisplayName + "\n" + xmlEx.Message, xmlEx, "IdentityADFF");
                return null;
            }
            catch (System.InvalidCastException icEx)
            {
                Logger.logError("Exception on IdentityADFF for : " + _applicationDisplayName + "\n" + icEx.Message, icEx, "IdentityADFF");
                return null;
            }
            catch (System.InvalidOperationException ioEx)
            {
                Logger.logError("Exception on IdentityADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "IdentityADFF");
                return null;
            }
        }

        /// <summary>
        /// Get network configuration from XDM
        /// </summary>
        /// <param name="deviceManagerStatusPkg">GALDELOR DeviceStatusPkg received from XDM</param>
        /// <returns>ADFF NetworkConfiguration object</returns>
        public NetworkConfiguration GetNetworkConfiguration(DeviceManagerStatusPkgType deviceManagerStatusPkg)
        {
            if (deviceManagerStatusPkg == null)
            {
                throw new ArgumentNullException("deviceManagerStatusPkg object is null");
            }

            try
            {
                NetworkConfiguration nc = new NetworkConfiguration();
                // The host name and address are copied as sent, with no check of their format.
                nc.Hostname = deviceManagerStatusPkg.siteInfo.siteNetworkInfo.serverName;
                nc.IPv4Address = deviceManagerStatusPkg.siteInfo.siteNetworkInfo.ipAddress;

                return nc;
            }
            catch (System.IO.IOException ioEx)
            {
                Logger.logError("Exception on NetworkConfigurationADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "NetworkConfigurationADFF");
                return null;
            }
            catch (System.ArgumentException argEx)
            {
                Logger.logError("Exception on NetworkConfigurationADFF for : " + _applicationDisplayName + "\n" + argEx.Message, argEx, "NetworkConfigurationADFF");
                return null;
            }
            catch (System.Xml.XmlException xmlEx)
            {
                Logger.logError("Exception on NetworkConfigurationADFF for : " + _applicationDisplayName + "\n" + xmlEx.Message, xmlEx, "NetworkConfigurationADFF");
                return null;
            }
            catch (System.InvalidCastException icEx)
            {
                Logger.logError("Exception on NetworkConfigurationADFF for : " + _applicationDisplayName + "\n" + icEx.Message, icEx, "NetworkConfigurationADFF");
                return null;
            }
            catch (System.UnauthorizedAccessException uae)
            {
                Logger.logError("Exception on NetworkConfigurationADFF for : " + _applicationDisplayName + "\n" + uae.Message, uae, "NetworkConfigurationADFF");
                return null;
            }
            catch (System.InvalidOperationException ioEx)
            {
                Logger.logError("Exception on NetworkConfigurationADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "NetworkConfigurationADFF");
                return null;
            }
        }

        /// <summary>
        /// Get hardware information from XDM
        /// </summary>
        /// <param name="deviceManagerStatusPkg">GALDELOR DeviceStatusPkg received from XDM</param>
        /// <returns>ADFF HardwareConfiguration object</returns>
        public HardwareConfiguration GetHardwareConfiguration(DeviceManagerStatusPkgType deviceManagerStatusPkg)
        {
            if (deviceManagerStatusPkg == null)
            {
                throw new ArgumentNullException("deviceManagerStatusPkg object is null");
            }

            try
            {
                HardwareConfiguration hc = new HardwareConfiguration();

                //DiskDrive
                hc.DiskDriveCollection = new HardwareConfigurationDiskDrive[1];
                hc.DiskDriveCollection[0] = new HardwareConfigurationDiskDrive();
                // Convert.ToUInt32 throws OverflowException above 4294967295 or below zero, which
                // these catches do not handle, so it reaches the caller.
                hc.DiskDriveCollection[0].Capacity = Convert.ToUInt32(deviceManagerStatusPkg.siteInfo.siteHardwareStatus.hdTotal);
                hc.DiskDriveCollection[0].FreeSpace = Convert.ToUInt32(deviceManagerStatusPkg.siteInfo.siteHardwareStatus.hdFree);
                // A units value of 1 goes with the capacity and free space figures as given.
                hc.DiskDriveCollection[0].Units = 1;

                //NetworkAdapter
                hc.NetworkAdapterCollection = new HardwareConfigurationNetworkAdapter[1];
                hc.NetworkAdapterCollection[0] = new HardwareConfigurationNetworkAdapter();
                hc.NetworkAdapterCollection[0].MACAddress = deviceManagerStatusPkg.siteInfo.siteNetworkInfo.macAddressInitial;

                //Memory
                if (deviceManagerStatusPkg.siteInfo.siteHardwareStatus.physMemoryTotalSpecified)
                {
                    hc.TotalPhysicalMemory = Convert.ToUInt32(deviceManagerStatusPkg.siteInfo.siteHardwareStatus.physMemoryTotal);
                    hc.TotalPhysicalMemorySpecified = true;
                }

                if (deviceManagerStatusPkg.siteInfo.siteHardwareStatus.physMemoryFreeSpecified)
                {
                    hc.TotalFreePhysicalMemory = Convert.ToUInt32(deviceManagerStatusPkg.siteInfo.siteHardwareStatus.physMemoryFree);
                    hc.TotalFreePhysicalMemorySpecified = true;
                }

                // The units value is emitted only if at least one memory figure was.
                if (deviceManagerStatusPkg.siteInfo.siteHardwareStatus.physMemoryTotalSpecified || deviceManagerStatusPkg.siteInfo.siteHardwareStatus.physMemoryFreeSpecified)
                {
                    hc.PhysicalMemoryUnits = 1;
                    hc.PhysicalMemoryUnitsSpecified = true;
                }

                return hc;
            }
            catch (System.IO.IOException ioEx)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "HardwareConfigurationADFF");
                return null;
            }
            catch (System.ArgumentException argEx)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + argEx.Message, argEx, "HardwareConfigurationADFF");
                return null;
            }
            catch (System.Xml.XmlException xmlEx)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + xmlEx.Message, xmlEx, "HardwareConfigurationADFF");
                return null;
            }
            catch (System.InvalidCastException icEx)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + icEx.Message, icEx, "HardwareConfigurationADFF");
                return null;
            }
            catch (System.OutOfMemoryException omEx)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + omEx.Message, omEx, "HardwareConfigurationADFF");
                return null;
            }
            catch (System.UnauthorizedAccessException uae)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + uae.Message, uae, "HardwareConfigurationADFF");
                return null;
            }
            catch (System.InvalidOperationException ioEx)
            {
                Logger.logError("Exception on HardwareConfigurationADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "HardwareConfigurationADFF");
                return null;
            }
        }

        /// <summary>
        /// Get Software information from XDM
        /// </summary>
        /// <param name="deviceManagerStatusPkg">GALDELOR DeviceStatusPkg received from XDM</param>
        /// <returns>ADFF SoftwareConfiguration object</returns>
        public SoftwareConfiguration GetSoftwareConfiguration(DeviceManagerStatusPkgType deviceManagerStatusPkg)
        {
            if (deviceManagerStatusPkg == null)
            {
                throw new ArgumentNullException("deviceManagerStatusPkg object is null");
            }

            try
            {
                SoftwareConfiguration sc = new SoftwareConfiguration();

                //OperatingSystem
                sc.OperatingSystem = new OperatingSystemType();
                // The operating system name is passed through; no version is set.
                sc.OperatingSystem.Name = deviceManagerStatusPkg.siteInfo.siteHardwareStatus.osname;

                //Application
                sc.ApplicationCollection = new ApplicationType[1];
                sc.ApplicationCollection[0] = new ApplicationType();
                // A single application entry with a fixed name is always reported.
                sc.ApplicationCollection[0].Name = "Obrefen Device Agent";

                return sc;
            }
            catch (System.IO.IOException ioEx)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "SoftwareConfigurationADFF");
                return null;
            }
            catch (System.ArgumentException argEx)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + argEx.Message, argEx, "SoftwareConfigurationADFF");
                return null;
            }
            catch (System.Xml.XmlException xmlEx)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + xmlEx.Message, xmlEx, "SoftwareConfigurationADFF");
                return null;
            }
            catch (System.InvalidCastException icEx)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + icEx.Message, icEx, "SoftwareConfigurationADFF");
                return null;
            }
            catch (System.OutOfMemoryException omEx)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + omEx.Message, omEx, "SoftwareConfigurationADFF");
                return null;
            }
            catch (System.UnauthorizedAccessException uae)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + uae.Message, uae, "SoftwareConfigurationADFF");
                return null;
            }
            catch (System.InvalidOperationException ioEx)
            {
                Logger.logError("Exception on SoftwareConfigurationADFF for : " + _applicationDisplayName + "\n" + ioEx.Message, ioEx, "SoftwareConfigurationADFF");
                return null;
            }
        }
    }
}
