using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obrefen.CWW.Discovery.ConfigSet;
using Printer2 = Obrefen.DeviceManagement.Data.Devices.Printer2;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    public class AssetManager
    {
        /// <summary>
        /// This pushes asset and contact settings to the printer when p_type is 1 and a service is
        /// given. Otherwise it only writes the values to the database and records each difference
        /// in the change history. bCompCheck reads and compares instead of writing, and bConfigset
        /// writes fields even when the device reports them read-only.
        /// </summary>
        public static ConfigSetResults PrinterInfoUpdateDevice(PrinterInfo printerInfo, ref AssetService assetService, Int32 printerID, Boolean bConfigset, Boolean bCompCheck)
        {

            Boolean bDeviceUpdated = false;
            Boolean bCustomerAssetNumberUpdate = false;
            Boolean bObrefenAssetNumberUpdate = false;

            Printer printer = new Printer(printerID);
            ConfigSetResults res = new ConfigSetResults();

            if (printer.p_type == 1 && assetService != null)
            {
                // A read-only field is skipped unless bConfigset forces it. bDeviceUpdated then
                // decides whether the system service is applied or checked at all.
                if (printerInfo.SystemNameEnabled && (!assetService.AssetConfigSetSystemService.SystemNameIsReadOnly || bConfigset))
                {
                    assetService.AssetConfigSetSystemService.SystemName = printerInfo.SystemNameValue;
                    bDeviceUpdated = true;
                }

                if (printerInfo.SystemContactEnabled && (!assetService.AssetConfigSetSystemService.SystemContactIsReadOnly || bConfigset))
                {
                    assetService.AssetConfigSetSystemService.SystemContact = printerInfo.SystemContactValue;
                    bDeviceUpdated = true;
                }

                if (printerInfo.PrinterLocationEnabled && (!assetService.AssetConfigSetSystemService.MachineLocationIsReadOnly || bConfigset))
                {
                    assetService.AssetConfigSetSystemService.MachineLocation = printerInfo.PrinterLocationValue;
                    bDeviceUpdated = true;
                }

                if (printerInfo.CustomerAssetNumberEnabled)
                {
                    // Both asset-number flags are set even when the number is read-only or
                    // unsupported and was not written. Because of this, the service is still
                    // applied or checked and reports its own result.
                    if (!assetService.CustomerAssetNumberService.NumberIsReadOnly && assetService.CustomerAssetNumberService.NumberIsSupported)
                        assetService.CustomerAssetNumberService.Number = printerInfo.CustomerAssetNumberValue;
                    bCustomerAssetNumberUpdate = true;
                }

                if (printerInfo.ObrefenAssetNumberEnabled)
                {
                    if (!assetService.ObrefenAssetNumberService.NumberIsReadOnly && assetService.ObrefenAssetNumberService.NumberIsSupported)
                        assetService.ObrefenAssetNumberService.Number = printerInfo.ObrefenAssetNumberValue;
                    bObrefenAssetNumberUpdate = true;
                }

                Boolean IsNeedsUpdate = false;

                if (printerInfo.CustomerSupportPhoneNumberEnabled)
                {
                    // Support phone numbers share one service and one flag. Any enabled number
                    // triggers Apply or CheckCompliance for all three.
                    if (!assetService.ObrefenSupportInformationService.CustomerSupportPhoneNumberIsReadOnly || bConfigset)
                        assetService.ObrefenSupportInformationService.CustomerSupportPhoneNumber = printerInfo.CustomerSupportPhoneNumberValue;
                    IsNeedsUpdate = true;
                }
                if (printerInfo.ServicePhoneNumberEnabled)
                {
                    if (!assetService.ObrefenSupportInformationService.ServicePhoneNumberIsReadOnly || bConfigset)
                        assetService.ObrefenSupportInformationService.ServicePhoneNumber = printerInfo.ServicePhoneNumberValue;
                    IsNeedsUpdate = true;
                }
                if (printerInfo.SuppliesPhoneNumberEnabled)
                {
                    if (!assetService.ObrefenSupportInformationService.SuppliesPhoneNumberIsReadOnly || bConfigset)
                        assetService.ObrefenSupportInformationService.SuppliesPhoneNumber = printerInfo.SuppliesPhoneNumberValue;
                    IsNeedsUpdate = true;
                }

                if (bCompCheck)
                {
                    // The order here is the order of the results in res.
                    if (bObrefenAssetNumberUpdate)
                        res.Add(assetService.ObrefenAssetNumberService.CheckCompliance());
                    if (bCustomerAssetNumberUpdate)
                        res.Add(assetService.CustomerAssetNumberService.CheckCompliance());
                    if (bDeviceUpdated)
                        res.Add(assetService.AssetConfigSetSystemService.CheckCompliance());
                    if (IsNeedsUpdate)
                        res.Add(assetService.ObrefenSupportInformationService.CheckCompliance());
                }
                else
                {
                    if (bObrefenAssetNumberUpdate)
                        res.Add(assetService.ObrefenAssetNumberService.Apply());
                    if (bCustomerAssetNumberUpdate)
                        res.Add(assetService.CustomerAssetNumberService.Apply());
                    if (bDeviceUpdated)
                        res.Add(assetService.AssetConfigSetSystemService.Apply());
                    if (IsNeedsUpdate)
                        res.Add(assetService.ObrefenSupportInformationService.Apply());

                }

                // if we're setting things (rather than a compliance check), update the database values
                // (so that the device'll show as "in compliance" if
                // re-discovered and re-checked)
                if (!bCompCheck && res.ConfigurationResult == Discovery.ConfigSet.ConfigurationResult.Successful)
                {
                    // Reloads the printer so that Save writes current database values plus only
                    // the fields changed below.
                    printer = new Printer(printerID);
                    foreach (Discovery.ConfigSet.ConfigSetResult csr in res)
                    {
                        // Only name, contact and location map to printer columns. The values are
                        // read back from the service, so they are what was written to the device.
                        switch ((int)csr.DeviceProperty)
                        {
                            case (int)Discovery.ConfigSet.DeviceProperty.SystemName:
                                printer.p_printerName = assetService.AssetConfigSetSystemService.SystemName;
                                break;
                            case (int)Discovery.ConfigSet.DeviceProperty.SystemContact:
                                printer.p_sysContact = assetService.AssetConfigSetSystemService.SystemContact;
                                break;
                            case (int)Discovery.ConfigSet.DeviceProperty.MachineLocation:
                                printer.p_location = assetService.AssetConfigSetSystemService.MachineLocation;
                                break;

                            default:
                                // don't put anything into DB for SDE_MANUFACTURER,
                                // SDE_MODEL, or SDE_SERIAL_NUMBER/SDE_SERIAL_NUMBER_ALT/SDE_SERIAL_NUMBER_HEAD
                                break;
                        }
                    }
                    // update some values directly from printerInfo
                    printer.p_customerAssetNumber = printerInfo.CustomerAssetNumberValue;
                    printer.p_obrefenAssetNumber = printerInfo.ObrefenAssetNumberValue;
                    if (printerInfo.FirmwareLevelEnabled)
                    {
                        // Firmware and serial are only stored when an override is requested. The
                        // override flag itself is stored whenever the field is enabled.
                        if (printerInfo.FirmwareLevelOverride)
                            printer.p_firmware = printerInfo.FirmwareLevelValue;
                        printer.p_firmwareOverride = printerInfo.FirmwareLevelOverride;
                    }
                    if (printerInfo.SerialNumberEnabled)
                    {
                        if (printerInfo.SerialNumberOverride)
                            printer.p_serialNumber = printerInfo.SerialNumberValue;
                        printer.p_serialNumberOverride = printerInfo.SerialNumberOverride;
                    }

                    if (printerInfo.IsSecurePrintAccountingEnabled)
                    {
                        printer.p_accountEnabled = printerInfo.SecurePrintAccountingEnabled;
                    }


                    // update printer in the DB

                    printer.Save();
                }
            }
            else
            {
                ManufacturerDB manufacturerDB = new ManufacturerDB(new GlobalSettings().Dsn);
                Boolean bManuFound = false;

                string manu = printerInfo.ManufacturerValue;

                // An unknown manufacturer name is added, so the ID compared below always refers to
                // an existing row.
                Int32 manufacturerID = manufacturerDB.getManufacturerID(manu, ref bManuFound);
                if (!bManuFound)
                    manufacturerID = manufacturerDB.addManufacturer(manu);

                // Each field that differs gets a history entry with its old and new value before
                // being overwritten. Unchanged fields produce no entry.
                if (printer.p_printerName != printerInfo.SystemNameValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.SystemName, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_printerName, printerInfo.SystemNameValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_printerName = printerInfo.SystemNameValue;

                if (printer.p_location != printerInfo.PrinterLocationValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.MachineLocation, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_location, printerInfo.PrinterLocationValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_location = printerInfo.PrinterLocationValue;

                if (printer.p_sysContact != printerInfo.SystemContactValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.SystemContact, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_sysContact, printerInfo.SystemContactValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_sysContact = printerInfo.SystemContactValue;

                if (printer.p_model != printerInfo.PrinterModelValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.Model, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_model, printerInfo.PrinterModelValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_model = printerInfo.PrinterModelValue;

                if (printer.p_manufacturerID != manufacturerID)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.Manufacturer, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_manufacturerID, manufacturerID, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_manufacturerID = manufacturerID;

                if (printer.p_firmware != printerInfo.FirmwareLevelValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.FirmwareLevel, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_firmware, printerInfo.FirmwareLevelValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_firmware = printerInfo.FirmwareLevelValue;

                if (printer.p_serialNumber != printerInfo.SerialNumberValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.SerialNumber, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_serialNumber, printerInfo.SerialNumberValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_serialNumber = printerInfo.SerialNumberValue;

                if (printer.p_customerAssetNumber != printerInfo.CustomerAssetNumberValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.CustomerAssetNumber, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_customerAssetNumber, printerInfo.CustomerAssetNumberValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_customerAssetNumber = printerInfo.CustomerAssetNumberValue;

                if (printer.p_obrefenAssetNumber != printerInfo.ObrefenAssetNumberValue)
                    res.PrinterChangeHistory.Add(new ConfigSetResult(Discovery.ConfigSet.DeviceProperty.ObrefenAssetNumber, Discovery.ConfigSet.ConfigurationResult.Successful, printer.p_obrefenAssetNumber, printerInfo.ObrefenAssetNumberValue, DateTime.Now, Discovery.ConfigSet.CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                printer.p_obrefenAssetNumber = printerInfo.ObrefenAssetNumberValue;

                // On this path all values are taken from printerInfo, and the Enabled flags are
                // ignored.
                printer.Save();
            }
            return res;
        }

        /// <summary>
        /// Returns false when uniqueness is enforced for this column and a row returned for the
        /// trimmed value belongs to another printer. When uniqueness is not enforced, or the column
        /// id is outside 1 to 5, this returns true.
        /// </summary>
        public static Boolean IsCustomPropValid(CustomColumn custCol, String value, int printerid)
        {
            Boolean result = true;
            if (custCol.cc_enforceUniqueness)
            {
                if (custCol.cc_id == 1)
                {
                    List<PrinterCustomColumns> pcct = PrinterCustomColumns.GetListBypcc_Cust1(value.Trim());
                    foreach (PrinterCustomColumns pcc in pcct)
                    {
                        if (pcc.pcc_Cust1.ToLower().Trim() == pcc.pcc_Cust1.ToLower().Trim() && pcc.pcc_PrinterID != printerid)
                            result = false;
                    }
                }
                if (custCol.cc_id == 2)
                {
                    List<PrinterCustomColumns> pcct = PrinterCustomColumns.GetListBypcc_Cust2(value.Trim());
                    foreach (PrinterCustomColumns pcc in pcct)
                    {
                        if (pcc.pcc_Cust2.ToLower().Trim() == pcc.pcc_Cust2.ToLower().Trim() && pcc.pcc_PrinterID != printerid)
                            result = false;
                    }
                }
                if (custCol.cc_id == 3)
                {
                    List<PrinterCustomColumns> pcct = PrinterCustomColumns.GetListBypcc_Cust3(value.Trim());
                    foreach (PrinterCustomColumns pcc in pcct)
                    {
                        if (pcc.pcc_Cust3.ToLower().Trim() == pcc.pcc_Cust3.ToLower().Trim() && pcc.pcc_PrinterID != printerid)
                            result = false;
                    }
                }
                if (custCol.cc_id == 4)
                {
                    List<PrinterCustomColumns> pcct = PrinterCustomColumns.GetListBypcc_Cust4(value.Trim());
                    foreach (PrinterCustomColumns pcc in pcct)
                    {
                        if (pcc.pcc_Cust4.ToLower().Trim() == pcc.pcc_Cust4.ToLower().Trim() && pcc.pcc_PrinterID != printerid)
                            result = false;
                    }
                }
                if (custCol.cc_id == 5)
                {
                    List<PrinterCustomColumns> pcct = PrinterCustomColumns.GetListBypcc_Cust5(value.Trim());
                    foreach (PrinterCustomColumns pcc in pcct)
                    {
                        if (pcc.pcc_Cust5.ToLower().Trim() == pcc.pcc_Cust5.ToLower().Trim() && pcc.pcc_PrinterID != printerid)
                            result = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// In apply mode, each enabled column that passes the uniqueness test is staged and then
        /// saved once at the end. A value that is not unique is reported as a failure, and the
        /// stored value is kept. In compliance mode, stored and desired values are compared and
        /// nothing is saved.
        /// </summary>
        public static ConfigSetResults CustomPropsUpdateDevice(CustomProperties customProps, Int32 printerID, Boolean bConfigset, Boolean bCompCheck, CommunicationSystem comm)
        {
            ConfigSetResults res = new ConfigSetResults();
            // first get printer object
            Printer printer = new Printer(printerID);

            // now get the existing custom property values
            CustomProperties curCustProps = new CustomProperties(Convert.ToInt64(printerID), comm);

            if (!bCompCheck)
            {
                foreach (CustomColumn custCol in customProps.CustomColumns)
                {
                    if (custCol.cc_id == 1 && customProps.CustomProp1Enabled)
                    {
                        if (IsCustomPropValid(custCol, customProps.CustomProp1Value, printerID))
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty1,
                                    ConfigurationResult.Successful,
                                    curCustProps.CustomProp1Value,
                                    customProps.CustomProp1Value,
                                    DateTime.Now,
                                    CommunicationResponse.NoCommunicationResponse,
                                    Discovery.ConfigSet.SnmpResponse.NoSnmpResponse,
                                    0, null, null)
                            );
                            // Only staged here. Every accepted column is written together by the
                            // single Save after the loop.
                            curCustProps.PrinterCustCol.pcc_Cust1 = customProps.CustomProp1Value;
                        }
                        else
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty1,
                                    ConfigurationResult.Fail,
                                    curCustProps.CustomProp1Value,
                                    curCustProps.PrinterCustCol.pcc_Cust1,
                                    DateTime.Now,
                                    CommunicationResponse.ValueIsNotUnique,
                                    Discovery.ConfigSet.SnmpResponse.NoPermission,
                                    0, null, null)
                            );
                        }
                    }
                    if (custCol.cc_id == 2 && customProps.CustomProp2Enabled)
                    {
                        if (IsCustomPropValid(custCol, customProps.CustomProp2Value, printerID))
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty2,
                                    ConfigurationResult.Successful,
                                    curCustProps.CustomProp2Value,
                                    customProps.CustomProp2Value,
                                    DateTime.Now,
                                    CommunicationResponse.NoCommunicationResponse,
                                    Discovery.ConfigSet.SnmpResponse.NoSnmpResponse,
                                    0, null, null)
                            );
                            curCustProps.PrinterCustCol.pcc_Cust2 = customProps.CustomProp2Value;
                        }
                        else
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty2,
                                    ConfigurationResult.Fail,
                                    curCustProps.CustomProp2Value,
                                    curCustProps.PrinterCustCol.pcc_Cust2,
                                    DateTime.Now,
                                    CommunicationResponse.ValueIsNotUnique,
                                    Discovery.ConfigSet.SnmpResponse.NoPermission,
                                    0, null, null)
                            );
                        }
                    }
                    if (custCol.cc_id == 3 && customProps.CustomProp3Enabled)
                    {
                        if (IsCustomPropValid(custCol, customProps.CustomProp3Value, printerID))
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty3,
                                    ConfigurationResult.Successful,
                                    curCustProps.CustomProp3Value,
                                    customProps.CustomProp3Value,
                                    DateTime.Now,
                                    CommunicationResponse.NoCommunicationResponse,
                                    Discovery.ConfigSet.SnmpResponse.NoSnmpResponse,
                                    0, null, null)
                            );
                            curCustProps.PrinterCustCol.pcc_Cust3 = customProps.CustomProp3Value;
                        }
                        else
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty3,
                                    ConfigurationResult.Fail,
                                    curCustProps.CustomProp3Value,
                                    curCustProps.PrinterCustCol.pcc_Cust3,
                                    DateTime.Now,
                                    CommunicationResponse.ValueIsNotUnique,
                                    Discovery.ConfigSet.SnmpResponse.NoPermission,
                                    0, null, null)
                            );
                        }
                    }
                    if (custCol.cc_id == 4 && customProps.CustomProp4Enabled)
                    {
                        if (IsCustomPropValid(custCol, customProps.CustomProp4Value, printerID))
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty4,
                                    ConfigurationResult.Successful,
                                    curCustProps.CustomProp4Value,
                                    customProps.CustomProp4Value,
                                    DateTime.Now,
                                    CommunicationResponse.NoCommunicationResponse,
                                    Discovery.ConfigSet.SnmpResponse.NoSnmpResponse,
                                    0, null, null)
                            );
                            curCustProps.PrinterCustCol.pcc_Cust4 = customProps.CustomProp4Value;
                        }
                        else
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty4,
                                    ConfigurationResult.Fail,
                                    curCustProps.CustomProp4Value,
                                    curCustProps.PrinterCustCol.pcc_Cust4,
                                    DateTime.Now,
                                    CommunicationResponse.ValueIsNotUnique,
                                    Discovery.ConfigSet.SnmpResponse.NoPermission,
                                    0, null, null)
                            );
                        }
                    }
                    if (custCol.cc_id == 5 && customProps.CustomProp5Enabled)
                    {
                        if (IsCustomPropValid(custCol, customProps.CustomProp5Value, printerID))
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty5,
                                    ConfigurationResult.Successful,
                                    curCustProps.CustomProp5Value,
                                    customProps.CustomProp5Value,
                                    DateTime.Now,
                                    CommunicationResponse.NoCommunicationResponse,
                                    Discovery.ConfigSet.SnmpResponse.NoSnmpResponse,
                                    0, null, null)
                            );
                            curCustProps.PrinterCustCol.pcc_Cust5 = customProps.CustomProp5Value;
                        }
                        else
                        {
                            res.Add(
                                new ConfigSetResult(
                                    DeviceProperty.CustomProperty5,
                                    ConfigurationResult.Fail,
                                    curCustProps.CustomProp5Value,
                                    curCustProps.PrinterCustCol.pcc_Cust5,
                                    DateTime.Now,
                                    CommunicationResponse.ValueIsNotUnique,
                                    Discovery.ConfigSet.SnmpResponse.NoPermission,
                                    0, null, null)
                            );
                        }
                    }
                }
                // The row is saved even when nothing was accepted. Rejected columns keep the
                // values that were loaded.
                curCustProps.PrinterCustCol.Save();
            }
            else
            {
                foreach (CustomColumn custCol in customProps.CustomColumns)
                {
                    if (custCol.cc_id == 1 && customProps.CustomProp1Enabled)
                    {
                        // The comparison is exact and case-sensitive, so a difference only in case
                        // or in surrounding spaces counts as not matching.
                        if (curCustProps.CustomProp1Value == customProps.CustomProp1Value)
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty1, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful,
                                        curCustProps.CustomProp1Value, curCustProps.CustomProp1Value));
                        }
                        else
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty1, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported,
                                        curCustProps.CustomProp1Value, customProps.CustomProp1Value));
                        }
                    }
                    if (custCol.cc_id == 2 && customProps.CustomProp2Enabled)
                    {
                        if (curCustProps.CustomProp2Value == customProps.CustomProp2Value)
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty2, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful,
                                        curCustProps.CustomProp2Value, curCustProps.CustomProp2Value));
                        }
                        else
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty2, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported,
                                        curCustProps.CustomProp2Value, customProps.CustomProp2Value));
                        }
                    }
                    if (custCol.cc_id == 3 && customProps.CustomProp3Enabled)
                    {
                        if (curCustProps.CustomProp3Value == customProps.CustomProp3Value)
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty3, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful,
                                        curCustProps.CustomProp3Value, curCustProps.CustomProp3Value));
                        }
                        else
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty3, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported,
                                        curCustProps.CustomProp3Value, customProps.CustomProp3Value));
                        }
                    }
                    if (custCol.cc_id == 4 && customProps.CustomProp4Enabled)
                    {
                        if (curCustProps.CustomProp4Value == customProps.CustomProp4Value)
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty4, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful,
                                        curCustProps.CustomProp4Value, curCustProps.CustomProp4Value));
                        }
                        else
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty4, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported,
                                        curCustProps.CustomProp4Value, customProps.CustomProp4Value));
                        }
                    }
                    if (custCol.cc_id == 5 && customProps.CustomProp5Enabled)
                    {
                        if (curCustProps.CustomProp5Value == customProps.CustomProp5Value)
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty5, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful,
                                        curCustProps.CustomProp5Value, curCustProps.CustomProp5Value));
                        }
                        else
                        {
                            res.Add(CreateResult(DeviceProperty.CustomProperty5, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported,
                                        curCustProps.CustomProp5Value, customProps.CustomProp5Value));
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// In compliance mode, the stored target volume is compared with the desired one. In apply
        /// mode, the new value is stored and always reported as successful, since nothing goes to
        /// the device.
        /// </summary>
        public static ConfigSetResults UsageStatsUpdateDevice(UsageStatistic usageStatistic, Int32 printerID, Boolean bConfigset, Boolean bCompCheck)
        {
            Printer printer = new Printer(printerID);
            ConfigSetResults res = new ConfigSetResults();
            if (usageStatistic.TargetVolumeEnabled)
            {
                if (bCompCheck)
                {
                    if (printer.p_targetVolume == usageStatistic.TargetVolumeValue)
                    {
                        res.Add(CreateResult(DeviceProperty.TargetVolume, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, printer.p_targetVolume.ToString(), printer.p_targetVolume.ToString()));
                    }
                    else
                    {
                        res.Add(CreateResult(DeviceProperty.TargetVolume, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, printer.p_targetVolume.ToString(), usageStatistic.TargetVolumeValue.ToString()));
                    }
                }
                else
                {
                    res.Add(new ConfigSetResult(DeviceProperty.TargetVolume, ConfigurationResult.Successful, printer.p_targetVolume, usageStatistic.TargetVolumeValue, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                    printer.p_targetVolume = usageStatistic.TargetVolumeValue;
                    printer.Save();
                }
            }

            return res;
        }

        /// <summary>
        /// Plan, chargeback prices and recommendation flags are database settings, and they are
        /// applied or compared there. Only the job-limits URL and timeout go to the device, and
        /// only for network printers that have a service.
        /// </summary>
        public static ConfigSetResults PrintControlsUpdateDevice(PrintControls printControls, ref AssetService assetService, Boolean isNetworkPrinter, Int32 printerID, Boolean bConfigset, Boolean bCompCheck)
        {
            ConfigSetResults res = new ConfigSetResults();
            List<PrinterChargebackPrices> lstPrices = new List<PrinterChargebackPrices>();
            PrinterChargebackPrices prices = new PrinterChargebackPrices();
            prices.PrinterID = printerID;
            Printer2 printer = new Printer2(printerID);

            if (!bCompCheck)
            {
                if (printControls.PrintPolicyPlanEnabled)
                {
                    // A plan ID of -1 means no assigned plan. The label then depends on whether
                    // the printer uses the default plan.
                    string OldPrintPolicyPlanvalue = "SDE_UNKNOWN";
                    string newPrintPolicyPlanValue = "SDE_UNKNOWN";
                    if (printer.p2_PrintPolicyPlanID != -1)
                    {
                        PrintPolicyPlanData data = PrintPolicyPlanManager.getInstance().GetByID(printer.p2_PrintPolicyPlanID).GetData();
                        OldPrintPolicyPlanvalue = data.Name;
                    }
                    else
                    {
                        if (printer.p2_PrintPolicyPlanUseDefault)
                            OldPrintPolicyPlanvalue = "SDE_DEFAULT_PLAN";
                        else
                            OldPrintPolicyPlanvalue = "SDE_NO_PLAN";
                    }

                    if (printControls.PrintPolicyPlanValue == -1)
                    {
                        // Clears any assigned plan first, so that the default plan or no plan
                        // takes effect instead of an earlier assignment.
                        PrintPolicyPlanManager.getInstance().ClearPrintersAssignedPlan(printerID);
                        if (printControls.PolicyPlanType == PrintPolicyPlanType.Default)
                            newPrintPolicyPlanValue = "SDE_DEFAULT_PLAN";
                        else if (printControls.PolicyPlanType == PrintPolicyPlanType.NoPlan)
                            newPrintPolicyPlanValue = "SDE_NO_PLAN";
                    }
                    else
                    {
                        PrintPolicyPlan myplan = PrintPolicyPlanManager.getInstance().GetByID(printControls.PrintPolicyPlanValue);
                        myplan.AssignToPrinter(printerID);
                        PrintPolicyPlanData data = myplan.GetData();
                        newPrintPolicyPlanValue = data.Name;
                    }

                    res.Add(new ConfigSetResult(DeviceProperty.Eco3PolicyPlan, ConfigurationResult.Successful, OldPrintPolicyPlanvalue, newPrintPolicyPlanValue, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));

                    // The use-default flag is stored for every enabled plan change, including when
                    // a specific plan was assigned.
                    PrintPolicyPlanDefault.UpdatePolicyPlanUseDefault(printerID, printControls.PrintPolicyPlanUseDefault);
                }

                if (printControls.ChargebackPerBlackEnabled)
                {
                    // A negative price is shown as "-", meaning no price set.
                    string OldBlack = printer.p2_ChargebackPriceMono >= 0 ? printer.p2_ChargebackPriceMono.ToString() : "-";
                    string NewBlack = printControls.ChargebackPerBlackValue >= 0 ? printControls.ChargebackPerBlackValue.ToString() : "-";
                    prices.ChargebackPriceMono = printControls.ChargebackPerBlackValue;
                    res.Add(new ConfigSetResult(DeviceProperty.ChargebackPricesBlack, ConfigurationResult.Successful, OldBlack, NewBlack, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                }

                if (printControls.ChargebackPerColorEnabled)
                {
                    string OldColor = printer.p2_ChargebackPriceColor >= 0 ? printer.p2_ChargebackPriceColor.ToString() : "-";
                    string NewColor = printControls.ChargebackPerColorValue >= 0 ? printControls.ChargebackPerColorValue.ToString() : "-";
                    prices.ChargebackPriceColor = printControls.ChargebackPerColorValue;
                    res.Add(new ConfigSetResult(DeviceProperty.ChargebackPricesColor, ConfigurationResult.Successful, OldColor, NewColor, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));
                }
                // The price record is always sent, even when neither price was enabled. Its fields
                // then hold whatever PrinterChargebackPrices starts with.
                lstPrices.Add(prices);

                DeviceDB device = new DeviceDB(GlobalSettings.getInstance().Dsn);
                device.UpdateChargebackPrices(lstPrices);

                bool bUpdateAllwaysRecommendPrinter = false;
                bool bNewPrinterRecValue = false;
                if (printControls.PrinterRecEnabled)
                {
                    string OldPrinterRec = printer.p2_PrinterRecValue ? "SDE_YES" : "SDE_NO";
                    string NewPrinterRec = printControls.PrinterRecValue ? "SDE_YES" : "SDE_NO";

                    bNewPrinterRecValue = printControls.PrinterRecValue;
                    device.UpdatePrinterRecValue(printerID, printControls.PrinterRecValue);
                    res.Add(new ConfigSetResult(DeviceProperty.PrinterRec, ConfigurationResult.Successful, OldPrinterRec, NewPrinterRec, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));

                }

                if (printControls.AllwaysRecommendPrinterEnabled)
                {
                    string OldPrinterRec = printer.p2_AllwaysRecommendPrinter ? "SDE_YES" : "SDE_NO";
                    // Always-recommend can only be stored as true when printer recommendation was
                    // also enabled and set to true in this same request. Otherwise false is
                    // stored.
                    bUpdateAllwaysRecommendPrinter = bNewPrinterRecValue && printControls.AllwaysRecommendPrinter;

                    string NewPrinterRec = bUpdateAllwaysRecommendPrinter ? "SDE_YES" : "SDE_NO";

                    device.UpdateAllwaysRecommendPrinter(printerID, bUpdateAllwaysRecommendPrinter);
                    res.Add(new ConfigSetResult(DeviceProperty.AllwaysRecommendPrinter, ConfigurationResult.Successful, OldPrinterRec, NewPrinterRec, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));

                }

                if (isNetworkPrinter && assetService != null)
                {
                    // take care of Print controls URL and TimeOut
                    Discovery.WebProxyService.Access.JobLimitsSettings newJl = new Discovery.WebProxyService.Access.JobLimitsSettings();
                    Discovery.ConfigSet.ConfigSetResults JLresult = new Discovery.ConfigSet.ConfigSetResults();

                    // URL and timeout are sent in one call. Only the results for the enabled parts
                    // are copied out of the service's results.
                    if (printControls.JobLimitsServerUrlEnabled || printControls.JobLimitsServerTimeoutEnabled)
                    {
                        newJl.ServerURL = printControls.JobLimitsServerUrlValue;
                        // The timeout is only marked as specified when its own option is enabled,
                        // so a URL-only change leaves the device timeout alone.
                        newJl.TimeoutSpecified = printControls.JobLimitsServerTimeoutEnabled;
                        // The value is narrowed to 16 bits. In an unchecked context, 70000 becomes
                        // 4464.
                        newJl.Timeout = (UInt16)printControls.JobLimitsServerTimeoutValue;

                        assetService.PrintControlService.SetPrintControlUrlAndTimeOut(newJl);
                        foreach (Discovery.ConfigSet.ConfigSetResult jlcmpRes in assetService.PrintControlService.ConfigSetResults)
                        {
                            if (printControls.JobLimitsServerUrlEnabled)
                            {
                                if (jlcmpRes.DevicePropertyID == (int)Discovery.ConfigSet.DeviceProperty.PrintControlUrl)
                                {
                                    JLresult.Add(jlcmpRes);
                                }
                            }
                            if (printControls.JobLimitsServerTimeoutEnabled)
                            {
                                if (jlcmpRes.DevicePropertyID == (int)Discovery.ConfigSet.DeviceProperty.PrintControlTimeout)
                                {
                                    JLresult.Add(jlcmpRes);
                                }
                            }
                        }
                    }
                    // An empty list is added when neither job-limit option is enabled.
                    res.Add(JLresult);
                }

            }
            else
            {
                if (printControls.PrintPolicyPlanEnabled)
                {
                    string OldPrintPolicyPlanvalue = "SDE_UNKNOWN";
                    string newPrintPolicyPlanvalue = "SDE_UNKNOWN";
                    if (printer.p2_PrintPolicyPlanID != -1)
                    {
                        PrintPolicyPlanData data = PrintPolicyPlanManager.getInstance().GetByID(printer.p2_PrintPolicyPlanID).GetData();
                        OldPrintPolicyPlanvalue = data.Name;
                    }
                    else
                    {
                        if (printer.p2_PrintPolicyPlanUseDefault)
                            OldPrintPolicyPlanvalue = "SDE_DEFAULT_PLAN";
                        else
                            OldPrintPolicyPlanvalue = "SDE_NO_PLAN";
                    }

                    // In compliance mode, -1 only produces the expected label. Nothing is cleared.
                    if (printControls.PrintPolicyPlanValue == -1)
                    {
                        if (printControls.PolicyPlanType == PrintPolicyPlanType.Default)
                            newPrintPolicyPlanvalue = "SDE_DEFAULT_PLAN";
                        else if (printControls.PolicyPlanType == PrintPolicyPlanType.NoPlan)
                            newPrintPolicyPlanvalue = "SDE_NO_PLAN";
                    }
                    else
                    {
                        PrintPolicyPlan myplan = PrintPolicyPlanManager.getInstance().GetByID(printControls.PrintPolicyPlanValue);
                        PrintPolicyPlanData data = myplan.GetData();
                        newPrintPolicyPlanvalue = data.Name;
                    }

                    // Plans are compared by display name or label, not by ID.
                    if (OldPrintPolicyPlanvalue == newPrintPolicyPlanvalue)
                        res.Add(CreateResult(DeviceProperty.Eco3PolicyPlan, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newPrintPolicyPlanvalue, newPrintPolicyPlanvalue));
                    else
                        res.Add(CreateResult(DeviceProperty.Eco3PolicyPlan, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, OldPrintPolicyPlanvalue, newPrintPolicyPlanvalue));
                }

                if (printControls.PrinterRecEnabled)
                {
                    if (printer.p2_PrinterRecValue == printControls.PrinterRecValue)
                    {
                        string newPrinterRecNo = printer.p2_PrinterRecValue ? "SDE_YES" : "SDE_NO";
                        res.Add(CreateResult(DeviceProperty.PrinterRec, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newPrinterRecNo, newPrinterRecNo));
                    }
                    else
                    {
                        string oldPrinterRec = printer.p2_PrinterRecValue ? "SDE_YES" : "SDE_NO";
                        string newPrinterRec = printControls.PrinterRecValue ? "SDE_YES" : "SDE_NO";
                        res.Add(CreateResult(DeviceProperty.PrinterRec, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, oldPrinterRec, newPrinterRec));
                    }
                }
                if (printControls.AllwaysRecommendPrinterEnabled)
                {
                    if (printer.p2_AllwaysRecommendPrinter == printControls.AllwaysRecommendPrinter)
                    {
                        string newPrinterAlwaysReward = printer.p2_AllwaysRecommendPrinter ? "SDE_YES" : "SDE_NO";
                        res.Add(CreateResult(DeviceProperty.AllwaysRecommendPrinter, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newPrinterAlwaysReward, newPrinterAlwaysReward));
                    }
                    else
                    {
                        string OldprinterAlwaysReward = printer.p2_AllwaysRecommendPrinter ? "SDE_YES" : "SDE_NO";
                        string newprinterAlwaysReward = printControls.AllwaysRecommendPrinter ? "SDE_YES" : "SDE_NO";
                        res.Add(CreateResult(DeviceProperty.AllwaysRecommendPrinter, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, OldprinterAlwaysReward, newprinterAlwaysReward));
                    }
                }
                if (printControls.ChargebackPerBlackEnabled)
                {
                    // The stored price is converted to decimal before the comparison, so 0.10 and
                    // 0.1 count as equal.
                    if ((Decimal)printer.p2_ChargebackPriceMono == printControls.ChargebackPerBlackValue)
                    {
                        string newChargebackPerBlackNo = (printer.p2_ChargebackPriceMono >= 0) ? printer.p2_ChargebackPriceMono.ToString() : "-";
                        res.Add(CreateResult(DeviceProperty.ChargebackPricesBlack, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newChargebackPerBlackNo, newChargebackPerBlackNo));
                    }
                    else
                    {
                        string OldChargebackPerBlack = (printer.p2_ChargebackPriceMono >= 0) ? printer.p2_ChargebackPriceMono.ToString() : "-"; ;
                        string newChargebackPerBlack = (printControls.ChargebackPerBlackValue >= 0) ? printControls.ChargebackPerBlackValue.ToString() : "-";
                        res.Add(CreateResult(DeviceProperty.ChargebackPricesBlack, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, OldChargebackPerBlack, newChargebackPerBlack));
                    }
                }
                if (printControls.ChargebackPerColorEnabled)
                {
                    if ((Decimal)printer.p2_ChargebackPriceColor == printControls.ChargebackPerColorValue)
                    {
                        string newChargebackPerColorNo = (printer.p2_ChargebackPriceColor >= 0) ? printer.p2_ChargebackPriceColor.ToString() : "-";
                        res.Add(CreateResult(DeviceProperty.ChargebackPricesColor, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newChargebackPerColorNo, newChargebackPerColorNo));
                    }
                    else
                    {
                        string OldChargebackPerColor = (printer.p2_ChargebackPriceColor >= 0) ? printer.p2_ChargebackPriceColor.ToString() : "-";
                        string newChargebackPerColor = (printControls.ChargebackPerColorValue >= 0) ? printControls.ChargebackPerColorValue.ToString() : "-";
                        res.Add(CreateResult(DeviceProperty.ChargebackPricesColor, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, OldChargebackPerColor, newChargebackPerColor));
                    }
                }
                if (printControls.JobLimitsServerUrlEnabled && isNetworkPrinter && assetService != null)
                {
                    Discovery.WebProxyService.Access.JobLimitsSettings jl = assetService.PrintControlService.GetPrintControlUrlAndTimeOut();
                    // A null reply means the device does not support job limits. The result is
                    // reported as not available rather than as a mismatch.
                    if (jl == null)
                    {
                        res.Add(CreateResult(DeviceProperty.PrintControlUrl, CommunicationResponse.NotSupportedByDevice, ConfigurationResult.NotAvailable, "SDE_NOT_SUPPORTED_BY", printControls.JobLimitsServerUrlValue));
                    }
                    else if (jl.ServerURL == printControls.JobLimitsServerUrlValue)
                    {
                        res.Add(CreateResult(DeviceProperty.PrintControlUrl, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, jl.ServerURL, jl.ServerURL));
                    }
                    else
                    {
                        res.Add(CreateResult(DeviceProperty.PrintControlUrl, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, jl.ServerURL, printControls.JobLimitsServerUrlValue));
                    }
                }//end for PrintControlUrl

                if (printControls.JobLimitsServerTimeoutEnabled && isNetworkPrinter && assetService != null) {

                    Discovery.WebProxyService.Access.JobLimitsSettings jl = assetService.PrintControlService.GetPrintControlUrlAndTimeOut();
                    if (jl == null)
                    {
                        res.Add(CreateResult(DeviceProperty.PrintControlTimeout, CommunicationResponse.NotSupportedByDevice, ConfigurationResult.NotAvailable, "SDE_NOT_SUPPORTED_BY", printControls.JobLimitsServerTimeoutValue.ToString()));
                    }
                    else if (jl.Timeout == (UInt16)printControls.JobLimitsServerTimeoutValue)
                    {
                        res.Add(CreateResult(DeviceProperty.PrintControlTimeout, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, jl.Timeout.ToString(), jl.Timeout.ToString()));
                    }
                    else
                    {
                        res.Add(CreateResult(DeviceProperty.PrintControlTimeout, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, jl.Timeout.ToString(), printControls.JobLimitsServerTimeoutValue.ToString()));
                    }
                }//end for printControlTimeOut
            }
            return res;
        }

        /// <summary>
        /// Handles two independent parts of one request. The first is the weblet mode (overwrite,
        /// add only new, remove, enable/disable). The second is the app action (enable, disable,
        /// enable all, disable all, delete all, remove). Each part can be applied or
        /// compliance-checked, and each needs the printer to have EIP enabled.
        /// </summary>
        public static ConfigSetResults EIPUpdateDevice(EIP eip, ref AssetService assetService, Int32 printerID, Boolean bConfigset, Boolean bCompCheck)
        {
            ConfigSetResults res = new ConfigSetResults();
            Printer2 printer = new Printer2(printerID);
            string newValue = "";
            string applyAction = "";
            string selectedAction = string.Empty;
            LanguageDictionary langDict = LanguageDictionary.getInstance(new GlobalSettings());
            string langStr = "en";
            // Shared by the overwrite handling in both the apply and the compliance branches, and
            // cleared after each use.
            List<string> deleteWebletReg = new List<string>();

            if (!bCompCheck)//In case of apply
            {
                if (eip.IsEIPWebletEnabled)
                {
                    if (printer.p2_EipEnabled)
                    {
                        if (eip.EIPActionWeblet != (int)WebletMode.No_change_Mode)
                        {
                            try
                            {
                                EipRegisteredAppList regAppList = new EipRegisteredAppList();
                                EipRegisteredWebletList regcustomWeblet = new EipRegisteredWebletList();

                                {
                                    string deviceWebletEntries = "";

                                    regAppList = assetService.EipService.getRegisteredApps();
                                    regcustomWeblet = assetService.EipService.getRegisteredWeblet();

                                    bool newReqd = false;
                                    EipRegisteredWebletList regWebletDel = new EipRegisteredWebletList();
                                    EipRegisteredWebletList regWebletAdd = new EipRegisteredWebletList();

                                    #region If Mode is overwrite configuration
                                    // Overwrite makes the device hold exactly the tagged weblets.
                                    // Device weblets that are not tagged are deleted, tagged ones
                                    // already on the device are updated, and the rest are added.
                                    if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                    {
                                        List<EIPWeblets> eipTaggedWebletsDevice = null;

                                        eipTaggedWebletsDevice = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Overwrite_Configuration).ToList();

                                        List<string> webletFileNameInItem = new List<string>();

                                        if (eipTaggedWebletsDevice.Count > 0)
                                        {
                                            List<EIPWeblets> updateAppList = new List<EIPWeblets>();
                                            if (regcustomWeblet.Count > 0)
                                            {
                                                for (int j = 0; j < regcustomWeblet.Count; j++)
                                                {
                                                    string webletName = Encoding.UTF8.GetString(regcustomWeblet[j].entry.Name);

                                                    if (eipTaggedWebletsDevice.Any(x => IsNameMatched(webletName, x.Name, x.FileName)))
                                                    {
                                                        // FindAll(...).FirstOrDefault picks the first tagged
                                                        // weblet that matches. Several tagged weblets
                                                        // matching the same device name are not told apart.
                                                        updateAppList.Add(eipTaggedWebletsDevice.FindAll(x => IsNameMatched(webletName, x.Name, x.FileName)).FirstOrDefault());
                                                    }
                                                    else
                                                    {
                                                        deleteWebletReg.Add(webletName);
                                                    }
                                                }
                                            }

                                            if (updateAppList.Count > 0)
                                            {
                                                foreach (EIPWeblets eipWeblet in updateAppList)
                                                {
                                                    // Tagged weblets already on the device are put on
                                                    // the delete list on purpose. Below, being on this
                                                    // list and also tagged turns the action into Update
                                                    // rather than Delete.
                                                    deleteWebletReg.Add(eipWeblet.Name);
                                                }
                                                updateAppList.Clear();
                                            }

                                            if (deleteWebletReg.Count > 0)
                                            {
                                                foreach (string appName in deleteWebletReg)
                                                {
                                                    webletFileNameInItem.Add(appName);
                                                }
                                            }

                                            List<EIPWeblets> eipTaggedWebletsDB = new List<EIPWeblets>();
                                            // Tagged weblets whose names match nothing on the list
                                            // are the ones missing from the device, and these will
                                            // be added.
                                            if (eipTaggedWebletsDevice.Any(x => !(deleteWebletReg.Any(y => IsNameMatched(y, x.Name, x.FileName)))))
                                            {
                                                eipTaggedWebletsDB = eipTaggedWebletsDevice.FindAll(x => !(deleteWebletReg.Any(y => IsNameMatched(y, x.Name, x.FileName)))).ToList();
                                            }

                                            if (eipTaggedWebletsDB != null && eipTaggedWebletsDB.Count > 0)
                                            {
                                                foreach (EIPWeblets eipWeblet in eipTaggedWebletsDB)
                                                {
                                                    webletFileNameInItem.Add(eipWeblet.Name);
                                                }
                                                eipTaggedWebletsDB.Clear();
                                            }

                                            if (webletFileNameInItem.Count > 0)
                                            {
                                                foreach (string webletAppName in webletFileNameInItem)
                                                {
                                                    EipRegisteredWeblet regAppVal = new EipRegisteredWeblet();
                                                    regAppVal.entry.Name = System.Text.Encoding.UTF8.GetBytes(webletAppName);

                                                    newValue = "SDE_NONE";
                                                    applyAction = "SDE_NONE";

                                                    //Check to see the weblet is in deleteWebletReg List
                                                    if (deleteWebletReg.Count > 0)
                                                    {
                                                        // An exact name match is used here, while the rest
                                                        // of the code uses the looser IsNameMatched.
                                                        string webletDel = deleteWebletReg.Find(x => x == webletAppName);

                                                        if (webletDel != null)
                                                        {
                                                            applyAction = "SDE_APP_REMOVED_FROM1";
                                                            newValue = "SDE_APP_AVAILABLE_DEVICE";
                                                            regAppVal.EipAction = EipAction.Delete;
                                                            selectedAction = "SDE_APP_CONFIGURATION_TEMPLATE : SDE_DELETE";
                                                        }
                                                    }

                                                    if (eipTaggedWebletsDevice.Count > 0)
                                                    {
                                                        EIPWeblets eipTaggedWebsletVal = eipTaggedWebletsDevice.FindAll(x => IsNameMatched(webletAppName, x.Name, x.FileName)).FirstOrDefault();

                                                        if (eipTaggedWebsletVal != null)
                                                        {
                                                            regAppVal.entry.IsDisabled = !eipTaggedWebsletVal.Enabled;
                                                            regAppVal.entry.IsDisabledSpecified = true;
                                                            regAppVal.entry.FilePath = eipTaggedWebsletVal.FilePath;

                                                            // A newValue that is still "SDE_NONE" means the
                                                            // weblet was not on the delete list. It is therefore
                                                            // new and is added. Otherwise it already exists and
                                                            // is updated.
                                                            if (newValue == "SDE_NONE")
                                                            {
                                                                applyAction = "SDE_APP_INSTALLED_DEVICE";
                                                                newValue = "SDE_APP_NOT_AVAILABLE1";
                                                                regAppVal.EipAction = EipAction.Add;
                                                                selectedAction = "SDE_APP_CONFIGURATION_TEMPLATE : SDE_ADD";
                                                            }
                                                            else
                                                            {
                                                                applyAction = "SDE_APP_RETAINED_DEVICE";
                                                                newValue = "SDE_APP_AVAILABLE_DEVICE";
                                                                regAppVal.EipAction = EipAction.Update;
                                                                selectedAction = "SDE_APP_CONFIGURATION_TEMPLATE : SDE_UPDATE";
                                                            }
                                                        }
                                                    }

                                                    regAppVal.entry.OldValue = webletAppName;

                                                    try
                                                    {
                                                        if (regAppVal.EipAction == EipAction.Delete)
                                                        {
                                                            // Sent one at a time through a reused list, so each
                                                            // weblet gets its own result and a duplicate error
                                                            // only affects that entry.
                                                            regWebletDel.Add(regAppVal);
                                                            res.Add(CreateResult(assetService.EipService.DeleteEIPWeblets(regWebletDel), selectedAction, newValue, applyAction));
                                                            regWebletDel.Clear();
                                                        }
                                                        else
                                                        {
                                                            // The headers are read from the weblet file before
                                                            // installing.
                                                            var headers = eip.GetWebletHeaders(regAppVal.entry.FilePath);

                                                            // Encrypted weblets are not installed as new on this
                                                            // model family. Those cases are reported as not
                                                            // supported and are not sent.
                                                            if (regAppVal.EipAction == EipAction.Add && headers["_Encrypted"].ToLower() == "true" && IsWorkCentre(printerID))
                                                            {
                                                                res.Add(CreateResult(DeviceProperty.EIP, webletAppName, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.NotSupportedByDevice, ConfigurationResult.Fail, newValue, applyAction));
                                                            }
                                                            else
                                                            {
                                                                regWebletAdd.Add(regAppVal);
                                                                res.Add(CreateResult(assetService.EipService.updateCustomEIPWeblets(regWebletAdd), selectedAction, newValue, applyAction));
                                                                regWebletAdd.Clear();
                                                            }
                                                        }
                                                    }
                                                    catch (DuplicateEipServiceException ex)
                                                    {
                                                        res.Add(CreateResult(DeviceProperty.EIP, webletAppName, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                                    }
                                                }
                                            }
                                        }

                                        webletFileNameInItem.Clear();
                                        deleteWebletReg.Clear();

                                    }
                                    #endregion

                                    #region If Mode is Add only_new
                                    // Add-only-new installs tagged weblets that are missing from
                                    // the device. Ones already there are reported as retained, and
                                    // they are not sent again.
                                    if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                    {
                                        List<EIPWeblets> eipTaggedWebletsDevice = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Add_only_new).ToList();

                                        // newReqd becomes true when at least one weblet is tagged
                                        // for this mode, and this triggers the final list update
                                        // below.
                                        foreach (EIPWeblets app in eipTaggedWebletsDevice)
                                        {
                                            newReqd = true;
                                        }

                                        if (eipTaggedWebletsDevice.Count > 0)
                                        {

                                            for (int webletInDevice = 0; webletInDevice < eipTaggedWebletsDevice.Count; webletInDevice++)
                                            {
                                                EipRegisteredWeblet regAppVal = new EipRegisteredWeblet();
                                                regAppVal.entry.Name = System.Text.Encoding.UTF8.GetBytes(eipTaggedWebletsDevice[webletInDevice].Name);
                                                regAppVal.entry.IsDisabled = !eipTaggedWebletsDevice[webletInDevice].Enabled;
                                                regAppVal.entry.IsDisabledSpecified = true;
                                                regAppVal.entry.FilePath = eipTaggedWebletsDevice[webletInDevice].FilePath;

                                                newValue = "";

                                                //Check to see of the Eip App is present in the device
                                                foreach (EipRegisteredWeblet regApp in regcustomWeblet)
                                                {
                                                    deviceWebletEntries = Encoding.UTF8.GetString(regApp.entry.Name);
                                                    if (IsNameMatched(deviceWebletEntries, eipTaggedWebletsDevice[webletInDevice].Name, eipTaggedWebletsDevice[webletInDevice].FileName))
                                                    {
                                                        newValue = eipTaggedWebletsDevice[webletInDevice].Name;
                                                    }
                                                }

                                                applyAction = eipTaggedWebletsDevice[webletInDevice].Name;

                                                // OldValue holds the matched tagged name, or an
                                                // empty string when the weblet is not on the device.
                                                regAppVal.entry.OldValue = newValue;

                                                if (newValue == "")
                                                {
                                                    newValue = "SDE_APP_NOT_AVAILABLE1";
                                                    applyAction = "SDE_APP_INSTALLED_DEVICE";
                                                    regAppVal.EipAction = EipAction.Add;
                                                }
                                                else
                                                {
                                                    newValue = "SDE_APP_AVAILABLE_DEVICE";
                                                    applyAction = "SDE_APP_RETAINED_DEVICE";
                                                    regAppVal.EipAction = EipAction.Update;
                                                }

                                                if (regAppVal.EipAction == EipAction.Add)
                                                {
                                                    var headers = eip.GetWebletHeaders(regAppVal.entry.FilePath);

                                                    if (headers["_Encrypted"].ToLower() == "true" && IsWorkCentre(printerID))
                                                    {
                                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWebletsDevice[webletInDevice].Name, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.NotSupportedByDevice, ConfigurationResult.Fail, newValue, applyAction));
                                                    }
                                                    else
                                                    {
                                                        res.Add(CreateResult(assetService.EipService.updateCustomEIPWeblet(regAppVal), string.Format("SDE_ADD_WORKPLACE_APPS"), newValue, applyAction));
                                                    }
                                                }
                                                else
                                                {
                                                    res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWebletsDevice[webletInDevice].Name, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newValue, applyAction));
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    #region If Mode is Remove
                                    if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                    {
                                        // Only weblets tagged for removal are used. The device
                                        // list is fetched again just before the removals.
                                        List<EIPWeblets> eipTaggedWebletsDevice = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Remove && x.TagforRemove).ToList();

                                        if (eipTaggedWebletsDevice.Count > 0)
                                        {
                                            regcustomWeblet = assetService.EipService.getRegisteredWeblet();

                                            for (int webletInDevice = 0; webletInDevice < eipTaggedWebletsDevice.Count; webletInDevice++)
                                            {
                                                EipRegisteredWeblet regAppVal = new EipRegisteredWeblet();
                                                regAppVal.entry.Name = System.Text.Encoding.UTF8.GetBytes(eipTaggedWebletsDevice[webletInDevice].Name);

                                                applyAction = "SDE_APP_AVAILABLE_DEVICE";
                                                newValue = "SDE_APP_REMOVED_FROM1";

                                                // The removal lookup uses exact, case-sensitive name
                                                // equality, not IsNameMatched.
                                                var regApp = regcustomWeblet.Where(app => Encoding.UTF8.GetString(app.entry.Name) == eipTaggedWebletsDevice[webletInDevice].Name).FirstOrDefault();
                                                if (regApp != null)
                                                {
                                                    applyAction = "SDE_APP_AVAILABLE_DEVICE";
                                                    newValue = "SDE_APP_REMOVED_FROM1";
                                                    regAppVal.EipAction = EipAction.Delete;
                                                }
                                                else
                                                {
                                                    applyAction = "SDE_APP_NOT_AVAILABLE1";
                                                    newValue = "NA";
                                                }

                                                try
                                                {
                                                    if (regApp != null)
                                                    {
                                                        // The device's own registration entry is what gets
                                                        // deleted, not the entry built above.
                                                        regWebletDel.Add(regApp);
                                                        res.Add(CreateResult(assetService.EipService.DeleteEIPWeblets(regWebletDel), string.Format("SDE_REMOVE_WORKPLACE_APPS"), applyAction, newValue));
                                                        regWebletDel.Clear();
                                                    }
                                                    else
                                                    {
                                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWebletsDevice[webletInDevice].Name, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, applyAction, newValue));
                                                    }
                                                }
                                                catch (DuplicateEipServiceException ex)
                                                {
                                                    res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWebletsDevice[webletInDevice].Name, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                                }
                                            }
                                        }
                                    }
                                    #endregion

                                    #region If Mode is Enable-Disable
                                    // Weblets are switched on or off through their registered-app
                                    // entries. A weblet without a matching app entry is reported
                                    // as not supported.
                                    if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                    {
                                        List<EIPWeblets> eipEnableDisableWeblets = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Enable_Disable).ToList();

                                        regcustomWeblet = assetService.EipService.getRegisteredWeblet();
                                        EipRegisteredAppList webletAppList = new EipRegisteredAppList();
                                        foreach (EipRegisteredWeblet regModifyEIPRun in regcustomWeblet)
                                        {
                                            EipRegisteredApp regExt = regAppList.Where(app => app.entry.Name == Encoding.UTF8.GetString(regModifyEIPRun.entry.Name)).FirstOrDefault();

                                            if (regExt != null)
                                            {
                                                webletAppList.Add(regExt);
                                            }
                                        }

                                        if (eipEnableDisableWeblets.Count > 0)
                                        {
                                            EipRegisteredAppList setEIPapp = new EipRegisteredAppList();

                                            for (int webletInDevice = 0; webletInDevice < eipEnableDisableWeblets.Count; webletInDevice++)
                                            {
                                                applyAction = "SDE_APP_NOT_AVAILABLE1";
                                                newValue = "NA";

                                                // When no weblet maps to an app entry, every
                                                // requested weblet is reported as successful with
                                                // "NA", and nothing is sent.
                                                if (webletAppList != null && webletAppList.Count > 0)
                                                {
                                                    string oldAppState = string.Empty;
                                                    string newAppState = string.Empty;

                                                    var regApp = webletAppList.Where(app => app.entry.Name == eipEnableDisableWeblets[webletInDevice].Name).FirstOrDefault();

                                                    if (regApp != null)
                                                    {
                                                        if (!regApp.entry.IsDisabled)
                                                        {

                                                            oldAppState = string.Format(langDict.getString(langStr, "SDE_ENABLED"));
                                                        }
                                                        else
                                                        {
                                                            oldAppState = string.Format(langDict.getString(langStr, "SDE_DISABLED"));
                                                        }

                                                        applyAction = string.Format(langDict.getString(langStr, "SDE_FMTSTR_STATE_FMTSTR"), regApp.entry.Name, oldAppState);

                                                        if (eipEnableDisableWeblets[webletInDevice].Enabled)
                                                        {
                                                            newAppState = string.Format(langDict.getString(langStr, "SDE_ENABLED"));
                                                        }
                                                        else
                                                        {
                                                            newAppState = string.Format(langDict.getString(langStr, "SDE_DISABLED"));
                                                        }

                                                        newValue = string.Format(langDict.getString(langStr, "SDE_FMTSTR_STATE_FMTSTR"), regApp.entry.Name, newAppState);
                                                    }

                                                    try
                                                    {
                                                        if (regApp != null)
                                                        {

                                                            regApp.EipAction = EipAction.Update;
                                                            regApp.entry.IsDisabled = !eipEnableDisableWeblets[webletInDevice].Enabled;

                                                            // The URLs and icons are blanked so that the update
                                                            // only changes the disabled state.
                                                            regApp.entry.DescriptionUrl = string.Empty;

                                                            regApp.entry.LargeIconUrl = string.Empty;

                                                            regApp.entry.SmallIconUrl = string.Empty;

                                                            regApp.entry.ToolsIconUrl = string.Empty;

                                                            regApp.entry.Url = string.Empty;

                                                            setEIPapp.Add(regApp);

                                                            res.Add(CreateResult(assetService.EipService.updateEIPWeblets(setEIPapp), string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), applyAction, newValue, regApp.entry.Name));

                                                            setEIPapp.Clear();
                                                        }
                                                        else
                                                        {
                                                            res.Add(CreateResult(DeviceProperty.EIP, eipEnableDisableWeblets[webletInDevice].Name, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, applyAction, newValue));
                                                        }
                                                    }
                                                    catch (DuplicateEipServiceException ex)
                                                    {
                                                        res.Add(CreateResult(DeviceProperty.EIP, eipEnableDisableWeblets[webletInDevice].Name, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                                    }
                                                }
                                                else
                                                {
                                                    res.Add(CreateResult(DeviceProperty.EIP, eipEnableDisableWeblets[webletInDevice].Name, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, applyAction, newValue));
                                                }

                                            }
                                        }
                                        webletAppList.Clear();
                                    }
                                    #endregion

                                    //Update Registered App List Function Check
                                    if (newReqd)
                                    {
                                        // For add-only-new, the device weblet list read at the
                                        // start is sent back once more after the individual adds.
                                        if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                        {
                                            res.Add(CreateResult(assetService.EipService.updateCustomEIPWeblets(regcustomWeblet), string.Format("SDE_ADD_WORKPLACE_APPS")));
                                        }
                                    }
                                }
                            }
                            catch (EIPException ex)
                            {
                                // Each catch reports one failure for the whole mode, labelled by
                                // the mode. Results already added before the exception stay in
                                // res.
                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else
                                    res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.Fail, ex.CommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (ArgumentNullException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else
                                    res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (ArgumentOutOfRangeException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else
                                    res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (System.Text.DecoderFallbackException ex)
                            {

                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else
                                    res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));

                            }
                            catch (ArgumentException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else
                                    res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));

                            }
                            catch (NotSupportedException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                                else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.DidNotWriteAnyData, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }

                                else
                                    res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                        } //No Chage Mode Check
                    } //Weblet Check
                    else // Weblet is not enabled
                    {
                        // The printer does not have EIP enabled, so no weblet change is tried, and
                        // the mode is reported as not supported.
                        if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else
                            res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.NotSupported, CommunicationResponse.CannotChangeEipStateForPrinter, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                    }
                } //EIPWeblet IsEnabled check

                if (eip.IsEIPActionEnabled)//ChangeState condition Check
                {
                    if (printer.p2_EipEnabled)
                    {
                        if (eip.EIPAction != (int)EIPMode.No_Change)
                        {
                            try
                            {
                                EipRegisteredAppList setEIPapp = new EipRegisteredAppList();
                                string deviceAppEntries = "";

                                setEIPapp = assetService.EipService.getRegisteredApps();
                                bool _isUpdated = false;

                                // For enable or disable, each listed app is updated in place if it
                                // is on the device, or added if it is not. One result is added per
                                // app with its before and after state.
                                if (eip.EIPAction == (int)EIPMode.Enable || eip.EIPAction == (int)EIPMode.Disable)
                                {
                                    foreach (EIPApplication eipapp in eip.EIPApplicationList)
                                    {
                                        newValue = "SDE_NONE";
                                        applyAction = "SDE_NONE";

                                        EipRegisteredApp foundApp = setEIPapp.Where(app => app.entry.Name == eipapp.Name).FirstOrDefault();
                                        EipRegisteredApp regAppVal;
                                        if (foundApp != null)
                                        {
                                            regAppVal = foundApp;

                                            // The old state is shown as "True" or "False" for
                                            // enabled. It stays "SDE_NONE" when the app is not on
                                            // the device.
                                            newValue = (!regAppVal.entry.IsDisabled).ToString();

                                        }
                                        else
                                            regAppVal = new EipRegisteredApp();
                                        // The ASCII round trip replaces characters outside ASCII
                                        // with '?' before sending.
                                        regAppVal.entry.Name = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(eipapp.Name));
                                        regAppVal.entry.IsDisabled = !eipapp.Enabled;
                                        regAppVal.entry.Description = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(eipapp.Description));
                                        regAppVal.entry.VendorName = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(eipapp.VendorName));
                                        regAppVal.entry.SmallIconUrl = eipapp.SmallIconUrl;
                                        regAppVal.entry.LargeIconUrl = "";
                                        regAppVal.entry.Url = eipapp.ApplicationUrl;
                                        regAppVal.entry.DescriptionUrl = eipapp.DescriptionUrl;

                                        applyAction = eipapp.Enabled.ToString();

                                        if (foundApp != null)
                                        {
                                            regAppVal.EipAction = EipAction.Update;
                                            _isUpdated = true;
                                        }
                                        else
                                        {
                                            // Both modes end up adding an app that is missing. For
                                            // Enable, the switch sets Update, which the next check
                                            // then overrides with Add.
                                            switch (eip.EIPAction)
                                            {
                                                case (int)EIPMode.Enable:
                                                    regAppVal.EipAction = EipAction.Update;
                                                    break;
                                                case (int)EIPMode.Disable:
                                                    regAppVal.EipAction = EipAction.Add;
                                                    break;
                                            }
                                            if (eip.EIPAction == (int)EIPMode.Enable)
                                            {
                                                regAppVal.EipAction = EipAction.Add;
                                            }
                                            try
                                            {
                                                setEIPapp.Add(regAppVal);
                                                _isUpdated = true;
                                            }
                                            catch (DuplicateEipServiceException ex)
                                            {
                                                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(ex.Message);
                                            }
                                        }


                                        if (newValue == "SDE_NONE")
                                            newValue = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), eipapp.Name);
                                        else
                                            newValue = eipapp.Name + " = " + newValue;

                                        if (applyAction == "SDE_NONE")
                                            applyAction = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), eipapp.Name);
                                        else
                                            applyAction = eipapp.Name + " = " + applyAction;

                                        // The per-app results describe the intended change. The
                                        // device outcome comes from the single updateEIPApps call
                                        // below.
                                        res.Add(CreateResult(DeviceProperty.EIPSupplies, eipapp.Name, Convert.ToString((WebletMode)eip.EIPActionWeblet), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newValue, applyAction));
                                    }
                                }
                                else if (eip.EIPAction == (int)EIPMode.Enable_all)
                                {
                                    foreach (EipRegisteredApp regAppVal in setEIPapp)
                                    {
                                        regAppVal.entry.IsDisabled = false;
                                        regAppVal.EipAction = EipAction.Enable;
                                        _isUpdated = true;
                                    }
                                }
                                else if (eip.EIPAction == (int)EIPMode.Disable_all)
                                {
                                    foreach (EipRegisteredApp regAppVal in setEIPapp)
                                    {
                                        regAppVal.entry.IsDisabled = true;
                                        regAppVal.EipAction = EipAction.Disable;
                                        _isUpdated = true;
                                    }
                                }
                                else if (eip.EIPAction == (int)EIPMode.Delete_all)
                                {
                                    foreach (EipRegisteredApp regAppVal in setEIPapp)
                                    {
                                        regAppVal.EipAction = EipAction.Delete;
                                        _isUpdated = true;
                                    }
                                }
                                else if (eip.EIPAction == (int)EIPMode.Remove)
                                {
                                    // Apps are matched to the requested list by case-insensitive
                                    // name.
                                    var delApp = setEIPapp.Where(appDev => eip.EIPApplicationList.Exists(appList => string.Compare(appList.Name, appDev.entry.Name, true) == 0));
                                    foreach (EipRegisteredApp regAppVal in delApp)
                                    {
                                        regAppVal.EipAction = EipAction.Delete;
                                        _isUpdated = true;
                                    }
                                }

                                // updateEIPApps is only called when some app was marked. Otherwise
                                // a single success with no change is reported.
                                if (_isUpdated)
                                {
                                    //Add Range only if any Change is Updated
                                    res.Add(assetService.EipService.updateEIPApps(setEIPapp));

                                    // After deleting all apps, each result without a communication
                                    // error has its new value shown in the "none" format.
                                    if (res.SuccessfulResults.Count > 0 && eip.EIPAction == (int)EIPMode.Delete_all)
                                    {
                                        foreach (ConfigSetResult csr in res)
                                        {
                                            if (csr.CommunicationResponse == CommunicationResponse.NoCommunicationResponse)
                                            {
                                                csr.NewValue = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), csr.NewValue.ToString());
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Successful, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                                }
                            }
                            catch (EIPException ex)
                            {
                                res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Fail, ex.CommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (ArgumentNullException ex)
                            {
                                res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (ArgumentOutOfRangeException ex)
                            {
                                res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (System.Text.DecoderFallbackException ex)
                            {
                                res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (ArgumentException ex)
                            {
                                res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                            catch (NotSupportedException ex)
                            {
                                res.Add(new ConfigSetResult(DeviceProperty.EipApplications, ConfigurationResult.Fail, CommunicationResponse.DidNotWriteAnyData, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                            }
                        }
                    }
                    else
                    {
                        // The printer has no EIP, so a requested app action is reported as not
                        // available.
                        if (eip.EIPAction != (int)EIPMode.No_Change)
                            res.Add(new ConfigSetResult(DeviceProperty.EIPSupplies, ConfigurationResult.NotAvailable, CommunicationResponse.NotSupportedByDevice, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));

                    }
                } //IsActionEnabled Check
            }
            else//Compliance check
            {
                if (eip.IsEIPWebletEnabled)
                {
                    if (printer.p2_EipEnabled)
                    {
                        // Overwrite compliance builds the same delete, update and add split as the
                        // apply branch. Only weblets that are present and wanted count as
                        // compliant, and anything left to add or delete is a mismatch.
                        if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                        {
                            try
                            {
                                //Device Application List
                                EipRegisteredWebletList devRegCustomWeblet = new EipRegisteredWebletList();
                                devRegCustomWeblet = assetService.EipService.getRegisteredWeblet();

                                List<EIPWeblets> eipTaggedWebletsDevice = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Overwrite_Configuration).ToList();

                                List<String> webletFileNameInItem = new List<String>();

                                if (eipTaggedWebletsDevice.Count > 0)
                                {
                                    List<EIPWeblets> updateAppList = new List<EIPWeblets>();
                                    if (devRegCustomWeblet.Count > 0)
                                    {
                                        for (int j = 0; j < devRegCustomWeblet.Count; j++)
                                        {
                                            String webletName = Encoding.UTF8.GetString(devRegCustomWeblet[j].entry.Name);

                                            if (eipTaggedWebletsDevice.Any(x => IsNameMatched(webletName, x.Name, x.FileName)))
                                            {
                                                updateAppList.Add(eipTaggedWebletsDevice.FindAll(x => IsNameMatched(webletName, x.Name, x.FileName)).FirstOrDefault());
                                            }
                                            else
                                            {
                                                deleteWebletReg.Add(webletName);
                                            }
                                        }
                                    }

                                    if (updateAppList.Count > 0)
                                    {
                                        foreach (EIPWeblets eipWeblet in updateAppList)
                                        {
                                            deleteWebletReg.Add(eipWeblet.Name);
                                        }
                                        updateAppList.Clear();
                                    }

                                    if (deleteWebletReg.Count > 0)
                                    {
                                        foreach (String appName in deleteWebletReg)
                                        {
                                            webletFileNameInItem.Add(appName);
                                        }
                                    }

                                    List<EIPWeblets> eipTaggedWebletsDB = new List<EIPWeblets>();
                                    if (eipTaggedWebletsDevice.Any(x => !(deleteWebletReg.Any(y => IsNameMatched(y, x.Name, x.FileName)))))
                                    {
                                        eipTaggedWebletsDB = eipTaggedWebletsDevice.FindAll(x => !(deleteWebletReg.Any(y => IsNameMatched(y, x.Name, x.FileName)))).ToList();
                                    }

                                    if (eipTaggedWebletsDB != null && eipTaggedWebletsDB.Count > 0)
                                    {
                                        foreach (EIPWeblets eipWeblet in eipTaggedWebletsDB)
                                        {
                                            webletFileNameInItem.Add(eipWeblet.Name);
                                        }
                                        eipTaggedWebletsDB.Clear();
                                    }

                                    if (webletFileNameInItem.Count > 0)
                                    {
                                        foreach (String weblet in webletFileNameInItem)
                                        {
                                            applyAction = "SDE_NONE";
                                            newValue = "SDE_NONE";

                                            if (deleteWebletReg.Count > 0)
                                            {
                                                if (deleteWebletReg.Contains(weblet))
                                                {
                                                    applyAction = "SDE_APP_AVAILABLE_DEVICE";
                                                    newValue = "SDE_APP_SHOULD_BE2";
                                                    selectedAction = "SDE_APP_CONFIGURATION_TEMPLATE : SDE_DELETE";
                                                }
                                            }

                                            if (eipTaggedWebletsDevice.Count > 0)
                                            {
                                                if (eipTaggedWebletsDevice.Any(x => IsNameMatched(weblet, x.Name, x.FileName)))
                                                {
                                                    if (newValue == "SDE_NONE")
                                                    {
                                                        applyAction = "SDE_APP_NOT_AVAILABLE1";
                                                        newValue = "SDE_APP_SHOULD_BE";
                                                        selectedAction = "SDE_APP_CONFIGURATION_TEMPLATE : SDE_ADD";
                                                    }
                                                    else
                                                    {
                                                        applyAction = "SDE_APP_AVAILABLE_DEVICE";
                                                        newValue = "SDE_APP_SHOULD_BE1";
                                                        selectedAction = "SDE_APP_CONFIGURATION_TEMPLATE : SDE_UPDATE";
                                                    }
                                                }
                                            }

                                            // Blank placeholders are shown as "-".
                                            if (applyAction == "SDE_NONE") { applyAction = "-"; }

                                            if (newValue == "SDE_NONE") { newValue = "-"; }

                                            if (applyAction.Equals("SDE_APP_AVAILABLE_DEVICE") && newValue.Equals("SDE_APP_SHOULD_BE1"))
                                            {
                                                res.Add(CreateResult(DeviceProperty.EIP, weblet, selectedAction, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, applyAction, newValue));
                                            }
                                            else
                                            {
                                                res.Add(CreateResult(DeviceProperty.EIP, weblet, selectedAction, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, applyAction, newValue));
                                            }
                                        }
                                    }
                                }

                                webletFileNameInItem.Clear();
                                deleteWebletReg.Clear();
                            }
                            catch (EIPException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                            }
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                        {
                            try
                            {
                                //Device Application List
                                EipRegisteredWebletList devRegCustomWeblet = new EipRegisteredWebletList();
                                devRegCustomWeblet = assetService.EipService.getRegisteredWeblet();

                                String applicationListFromDevice = "";
                                List<EIPWeblets> eipTaggedWebletsDevice = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Add_only_new).ToList();

                                foreach (EIPWeblets eipTaggedWeblets in eipTaggedWebletsDevice)
                                {

                                    newValue = "SDE_NONE";
                                    applyAction = "SDE_NONE";

                                    foreach (EipRegisteredWeblet regApp in devRegCustomWeblet)
                                    {
                                        applicationListFromDevice = Encoding.UTF8.GetString(regApp.entry.Name);
                                        if (IsNameMatched(applicationListFromDevice, eipTaggedWeblets.Name, eipTaggedWeblets.FileName))
                                        {
                                            newValue = "SDE_APP_AVAILABLE_DEVICE";
                                            applyAction = "SDE_APP_SHOULD_BE1";
                                        }
                                    }

                                    // A weblet counts as compliant only when it is on the device.
                                    if (newValue == "SDE_NONE")
                                        newValue = "SDE_APP_NOT_AVAILABLE1";
                                    else
                                        newValue = "SDE_APP_AVAILABLE_DEVICE";

                                    if (applyAction == "SDE_NONE")
                                        applyAction = "SDE_APP_SHOULD_BE";
                                    else
                                        applyAction = "SDE_APP_SHOULD_BE1";

                                    if (newValue.Equals("SDE_APP_AVAILABLE_DEVICE") && applyAction.Equals("SDE_APP_SHOULD_BE1"))
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWeblets.Name, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newValue, applyAction));
                                    }
                                    else
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWeblets.Name, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, newValue, applyAction));
                                    }
                                }
                            }
                            catch (EIPException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                            }
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                        {
                            try
                            {
                                EipRegisteredWebletList weblets = new EipRegisteredWebletList();
                                weblets = assetService.EipService.getRegisteredWeblet();

                                String applicationListFromDevice = "";

                                List<EIPWeblets> eipEnableDisableWeblets = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Enable_Disable).ToList();

                                foreach (EIPWeblets eipTaggedWeblets in eipEnableDisableWeblets)
                                {
                                    newValue = "SDE_NONE";
                                    applyAction = "SDE_NONE";

                                    string oldAppState = string.Empty;
                                    string newAppState = string.Empty;

                                    foreach (EipRegisteredWeblet weblet in weblets)
                                    {
                                        applicationListFromDevice = Encoding.UTF8.GetString(weblet.entry.Name);
                                        if (IsNameMatched(applicationListFromDevice, eipTaggedWeblets.Name, eipTaggedWeblets.FileName))
                                        {

                                            if (!weblet.entry.IsDisabled)
                                            {
                                                oldAppState = string.Format(langDict.getString(langStr, "SDE_ENABLED"));
                                            }
                                            else
                                            {
                                                oldAppState = string.Format(langDict.getString(langStr, "SDE_DISABLED"));
                                            }

                                            newValue = string.Format(langDict.getString(langStr, "SDE_FMTSTR_STATE_FMTSTR"), Encoding.UTF8.GetString(weblet.entry.Name), oldAppState);

                                            if (eipTaggedWeblets.Enabled)
                                            {
                                                newAppState = string.Format(langDict.getString(langStr, "SDE_ENABLED"));
                                            }
                                            else
                                            {
                                                newAppState = string.Format(langDict.getString(langStr, "SDE_DISABLED"));
                                            }

                                            applyAction = string.Format(langDict.getString(langStr, "SDE_FMTSTR_STATE_FMTSTR"), eipTaggedWeblets.Name, newAppState);
                                        }
                                    }

                                    if (newValue == "SDE_NONE")
                                        newValue = "SDE_APP_NOT_AVAILABLE1";
                                    if (applyAction == "SDE_NONE")
                                        applyAction = "NA";

                                    // Compliant when the formatted device state equals the
                                    // formatted desired state. A weblet missing from the device
                                    // never matches, because "SDE_APP_NOT_AVAILABLE1" differs from
                                    // "NA".
                                    if (newValue.Equals(applyAction))
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWeblets.Name, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newValue, applyAction));
                                    }
                                    else
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWeblets.Name, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, newValue, applyAction));
                                    }
                                }
                            }
                            catch (EIPException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                            }
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                        {
                            try
                            {
                                EipRegisteredWebletList Weblets = new EipRegisteredWebletList();
                                Weblets = assetService.EipService.getRegisteredWeblet();

                                String applicationListFromDevice = "";

                                List<EIPWeblets> eipTaggedWebletsDevice = eip.EIPWebletsList.FindAll(x => x.EIPActionMode == (int)WebletMode.Remove && x.TagforRemove).ToList();

                                foreach (EIPWeblets eipTaggedWeblets in eipTaggedWebletsDevice)
                                {
                                    applyAction = "SDE_NONE";
                                    newValue = "SDE_NONE";

                                    foreach (EipRegisteredWeblet weblet in Weblets)
                                    {
                                        applicationListFromDevice = Encoding.UTF8.GetString(weblet.entry.Name);
                                        if (IsNameMatched(applicationListFromDevice, eipTaggedWeblets.Name, eipTaggedWeblets.FileName))
                                        {
                                            applyAction = eipTaggedWeblets.Name;
                                        }
                                    }

                                    if (applyAction == "SDE_NONE")
                                        applyAction = "SDE_APP_NOT_AVAILABLE1";
                                    else
                                        applyAction = "SDE_APP_AVAILABLE_DEVICE";

                                    if (newValue == "SDE_NONE")
                                        newValue = "SDE_APP_SHOULD_BE2";

                                    // For removal, a tagged weblet still on the device is a
                                    // mismatch. One that is absent is compliant.
                                    if (applyAction.Equals("SDE_APP_AVAILABLE_DEVICE"))
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWeblets.Name, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, applyAction, newValue));
                                    }
                                    else
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIP, eipTaggedWeblets.Name, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, applyAction, "NA"));
                                    }
                                }
                            }
                            catch (EIPException ex)
                            {
                                if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                                {
                                    res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), ex.CommunicationResponse, ConfigurationResult.Fail, string.Empty, string.Empty));
                                }
                            }
                        }
                    } // Card Intergration Enabled Check
                    else //Is Not Enabled
                    {
                        if (eip.EIPActionWeblet == (int)WebletMode.Overwrite_Configuration)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_APP_CONFIGURATION_TEMPLATE"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Add_only_new)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ADD_WORKPLACE_APPS"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Remove)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_REMOVE_WORKPLACE_APPS"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet == (int)WebletMode.Enable_Disable)
                        {
                            res.Add(CreateResult(DeviceProperty.EIP, null, string.Format("SDE_ENABLEDISABLE_WORKPLACE_APPS"), CommunicationResponse.CannotChangeEipStateForPrinter, ConfigurationResult.NotSupported, string.Empty, string.Empty));
                        }
                        else if (eip.EIPActionWeblet != (int)WebletMode.No_change_Mode)
                            res.Add(new ConfigSetResult(DeviceProperty.EIP, ConfigurationResult.NotSupported, CommunicationResponse.CannotChangeEipStateForPrinter, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse));
                    }
                }

                if (eip.IsEIPActionEnabled)
                {
                    if (printer.p2_EipEnabled)
                    {
                        if (eip.EIPAction == (int)EIPMode.Enable || eip.EIPAction == (int)EIPMode.Disable)
                        {
                            try
                            {
                                EipRegisteredAppList setEIPapp = new EipRegisteredAppList();

                                setEIPapp = assetService.EipService.getRegisteredApps();

                                // Apps are compared by exact name, and their enabled state is
                                // rendered as "Name = True" or "Name = False" on both sides.
                                foreach (EIPApplication eipapp in eip.EIPApplicationList)
                                {
                                    applyAction = "SDE_NONE";
                                    newValue = "SDE_NONE";

                                    applyAction = eipapp.Enabled.ToString();

                                    foreach (EipRegisteredApp regAppVal in setEIPapp)
                                    {
                                        if (regAppVal.entry.Name == eipapp.Name)
                                        {
                                            newValue = (!regAppVal.entry.IsDisabled).ToString();
                                        }
                                    }

                                    if (newValue == "SDE_NONE")
                                        newValue = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), eipapp.Name);
                                    else
                                        newValue = eipapp.Name + " = " + newValue;

                                    if (applyAction == "SDE_NONE")
                                        applyAction = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), eipapp.Name);
                                    else
                                        applyAction = eipapp.Name + " = " + applyAction;

                                    if (newValue.Equals(applyAction))
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIPSupplies, eipapp.Name, Convert.ToString((EIPMode)eip.EIPAction), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newValue, applyAction));
                                    }
                                    else
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIPSupplies, eipapp.Name, Convert.ToString((EIPMode)eip.EIPAction), CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, newValue, applyAction));
                                    }
                                }
                            }
                            catch (EIPException ex)
                            {
                                ConfigSetResult result = new ConfigSetResult();
                                result.CommunicationResponse = ex.CommunicationResponse;
                                result.ConfigurationResult = ConfigurationResult.Fail;
                                result.DeviceProperty = DeviceProperty.Eip;
                                result.SnmpResponse = Discovery.ConfigSet.SnmpResponse.NoSnmpResponse;
                                res.Add(result);
                            }
                        }

                        if (eip.EIPAction == (int)EIPMode.Remove || eip.EIPAction == (int)EIPMode.Delete_all)
                        {
                            try
                            {
                                EipRegisteredAppList setEIPapp = new EipRegisteredAppList();

                                setEIPapp = assetService.EipService.getRegisteredApps();

                                // Only the listed apps are checked, matched by case-insensitive
                                // name. This applies to Delete_all too.
                                var delApp = setEIPapp.Where(appDev => eip.EIPApplicationList.Exists(appList => string.Compare(appList.Name, appDev.entry.Name, true) == 0));
                                newValue = "SDE_NONE";
                                applyAction = "SDE_NONE";

                                foreach (EipRegisteredApp regAppVal in delApp)
                                {
                                    newValue = (!regAppVal.entry.IsDisabled).ToString();

                                    if (newValue == "SDE_NONE")
                                        newValue = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), regAppVal.entry.Name);
                                    else
                                        newValue = regAppVal.entry.Name + " = " + newValue;

                                    if (applyAction == "SDE_NONE")
                                        applyAction = string.Format(langDict.getString(langStr, "SDE_FMTSTR_NONE"), regAppVal.entry.Name);

                                    if (newValue.Equals(applyAction))
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIPSupplies, regAppVal.entry.Name, Convert.ToString((EIPMode)eip.EIPAction), CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, newValue, applyAction));
                                    }
                                    else
                                    {
                                        res.Add(CreateResult(DeviceProperty.EIPSupplies, regAppVal.entry.Name, Convert.ToString((EIPMode)eip.EIPAction), CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, newValue, applyAction));
                                    }
                                }
                            }
                            catch (EIPException ex)
                            {
                                ConfigSetResult result = new ConfigSetResult();
                                result.CommunicationResponse = ex.CommunicationResponse;
                                result.ConfigurationResult = ConfigurationResult.Fail;
                                result.DeviceProperty = DeviceProperty.Eip;
                                result.SnmpResponse = Discovery.ConfigSet.SnmpResponse.NoSnmpResponse;
                                res.Add(result);
                            }
                        }
                    }
                    else
                    {
                        // The printer has no EIP, so every requested app action is reported as not
                        // supported by the device.
                        if (eip.EIPAction != (int)EIPMode.No_Change)
                            res.Add(CreateResult(DeviceProperty.EIPSupplies, CommunicationResponse.NotSupportedByDevice, ConfigurationResult.NotAvailable, "SDE_NOT_SUPPORTED_BY", eip.EIPAction.ToString()));

                    }
                } //Is Action Enabled
            }// else
            return res;
        }

        /// <summary>
        /// Check whether printer is work centre
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns></returns>
        private static Boolean IsWorkCentre(int printerId)
        {
            bool isWorkCentre = false;
            DeviceDB device = new DeviceDB(GlobalSettings.getInstance().Dsn);
            string sysObjId = string.Empty;
            using (IDataReader reader = device.GetSysObjectIDByPrinterID(printerId))
            {
                // If the reader returns several rows, the last one wins.
                while (reader.Read())
                {
                    sysObjId = reader.GetString(0);
                }
                reader.Close();
            }

            // A printer counts as this model family only when its stored system object ID starts
            // with this prefix. If no row is read, the empty ID gives false.
            if (sysObjId.StartsWith("1.3.6.1.4.1.253.8.62.1.20.")) //WorkCentre model Oid
            {
                isWorkCentre = true;
            }
            return isWorkCentre;
        }

        /// <summary>
        /// A device weblet name matches when it equals the desired name or the desired file name,
        /// ignoring case and spaces. The file name is also stripped of ".weblet". For example, "My
        /// App" matches a desired name "myapp", and it matches a file name "MyApp.Weblet".
        /// </summary>
        private static Boolean IsNameMatched(string currentName, string desiredName, string fileName)
        {
            bool bResult = false;

            if (currentName.ToLower().Replace(" ", "") == desiredName.ToLower().Replace(" ", ""))
            {
                bResult = true;
            }
            else
            {
                // This strips ".weblet" anywhere in the name, not only at the end, and the result
                // is already lower-case, so only spaces are removed below.
                fileName = fileName.ToLower().Replace(".weblet", "");

                if (currentName.ToLower().Replace(" ", "") == fileName.Replace(" ", ""))
                {
                    bResult = true;
                }
            }

            return bResult;
        }
        /// <summary>
        /// Proxy settings are only staged and applied for printers with p_type 1. Read-only fields
        /// are skipped unless bConfigset is set. Apply or CheckCompliance runs once, and only if
        /// some field was staged.
        /// </summary>
        public static ConfigSetResults EIPProxyUpdate(EIPProxyServer proxyServer, ref AssetService assetService, int printerID, bool bConfigset, bool bCompCheck)
        {
            Printer printer = new Printer(printerID);
            ConfigSetResults res = new ConfigSetResults();
            bool bEipProxyUpdated = false;

            if (printer.p_type == 1)
            {
                if (proxyServer.BypassRulesEnabled && (!assetService.EipProxyService.BypassProxyRulesIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.BypassProxyRules = proxyServer.BypassRulesValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.ServerModeEnabled && (!assetService.EipProxyService.ProxyServerModeIsReadOnly || bConfigset))
                {
                    // The stored integer is cast to the device's proxy mode enum. The values must
                    // therefore line up with that enum.
                    assetService.EipProxyService.ProxyServerMode = (Discovery.ConfigSet.EipProxyServerMode)proxyServer.ServerModeValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.SetForBothProtocolsEnabled && (!assetService.EipProxyService.SetForBothProtocolsIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.SetForBothProtocols = proxyServer.SetForBothProtocolsValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.HttpServerEnableEnabled && (!assetService.EipProxyService.HttpProxyServerEnabledIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.HttpProxyServerEnabled = proxyServer.HttpServerEnableValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.HttpDnsEnabled && (!assetService.EipProxyService.HttpDnsNameOrIpAddressIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.HttpDnsNameOrIpAddress = proxyServer.HttpDnsValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.HttpPortEnabled && (!assetService.EipProxyService.HttpPortIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.HttpPort = proxyServer.HttpPortValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.HttpsServerEnableEnabled && (!assetService.EipProxyService.HttpsProxyServerEnabledIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.HttpsProxyServerEnabled = proxyServer.HttpsServerEnableValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.HttpsDnsEnabled && (!assetService.EipProxyService.HttpsDnsNameOrIpAddressIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.HttpsDnsNameOrIpAddress = proxyServer.HttpsDnsValue;
                    bEipProxyUpdated = true;
                }

                if (proxyServer.HttpsPortEnabled && (!assetService.EipProxyService.HttpsPortIsReadOnly || bConfigset))
                {
                    assetService.EipProxyService.HttpsPort = proxyServer.HttpsPortValue;
                    bEipProxyUpdated = true;
                }

                // now put the configuration onto the device
                if (bEipProxyUpdated)
                {
                    if (bCompCheck)
                        res.Add(assetService.EipProxyService.CheckCompliance());
                    else
                        res.Add(assetService.EipProxyService.Apply());
                }
            }
            return res;
        }//Eip ProxyServer
        /// <summary>
        /// The web-service options and CORS live on two separate services, each with its own flag.
        /// Each service is applied or checked only when one of its own fields was staged.
        /// </summary>
        public static ConfigSetResults EIPWebServiceUpdateDevice(EIPWS webService, ref AssetService assetService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults res = new ConfigSetResults();
            bool bEIPWebServiceUpdated = false;
            bool bCrossOriginResourceSharingEnabled = false;

            if (webService.AuthenConfigEnabled && (!assetService.EIPWebServices.IsAuthenticationAuthorizationEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsAuthenticationAuthorizationEnabled = webService.AuthenConfigValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.DeviceConfigEnabled && (!assetService.EIPWebServices.IsDeviceConfigurationEnabledReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsDeviceConfigurationEnabled = webService.DeviceConfigValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.EIPSNMPConfigEnabled && (!assetService.EIPWebServices.IsEIPSNMPConfigurationEnabledReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsEIPSNMPConfigurationEnabled = webService.EIPSNMPConfigValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.UserInterfaceConfigEnabled && (!assetService.EIPWebServices.IsUserInterfaceConfigurationEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsUserInterfaceConfigurationEnabled = webService.UserInterfaceConfigValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.CardReaderAccessEnabled && (!assetService.EIPWebServices.IsCardReaderAccessEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsCardReaderAccessEnabled = webService.CardReaderAccessValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.DigitalCertificateManagementEnabled && (!assetService.EIPWebServices.IsDigitalCertificateManagementEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsDigitalCertificateManagementEnabled = webService.DigitalCertificateManagementValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.CopyExtensionEnabled && (!assetService.EIPWebServices.IsCopyExtensionEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsCopyExtensionEnabled = webService.CopyExtensionValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.ScanTemplateManagementEnabled && (!assetService.EIPWebServices.IsScanTemplateManagementEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsScanTemplateManagementEnabled = webService.ScanTemplateManagementValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.WSDScanEnabled && (!assetService.EIPWebServices.IsWSDScanEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsWSDScanEnabled = webService.WSDScanValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.JobManagementExtensionEnabled && (!assetService.EIPWebServices.IsScanTemplateManagementEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsJobManagementExtensionEnabled = webService.JobManagementExtensionValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.MassStorageExtensionEnabled && (!assetService.EIPWebServices.IsMassStorageExtensionEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsMassStorageExtensionEnabled = webService.MassStorageExtensionValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.ExtServiceRegEnabled && (!assetService.EIPWebServices.IsExtensibleRegistrationEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsExtensibleRegistrationEnabled = webService.ExtServiceRegValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.AuthenConfigEnabled && (!assetService.EIPWebServices.IsAuthenticationAuthorizationEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsAuthenticationAuthorizationEnabled = webService.AuthenConfigValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.ScanExtensionEnabled && (!assetService.EIPWebServices.IsScanExtensionEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsScanExtensionEnabled = webService.ScanExtensionValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.SessionDataEnabled && (!assetService.EIPWebServices.IsSessionDataEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsSessionDataEnabled = webService.SessionDataValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.XSAEnabled && (!assetService.EIPWebServices.IsObrefenSecureAccessEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsObrefenSecureAccessEnabled = webService.XSAValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.ExportPassExtServiceEnabled && (!assetService.EIPWebServices.ExportSessionPasswordIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.ExportSessionPassword = webService.ExportPassExtServiceValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.ExtServiceBrowserEnabled && (!assetService.EIPWebServices.IsBrowserEnabledIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsBrowserEnabled = webService.ExtServiceBrowserValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.VerifyServerCertEnabled && (!assetService.EIPWebServices.EnableVerifySrverCertificateIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.EnableVerifySrverCertificate = webService.VerifyServerCertValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.DisplayControlKeypadEnabled && (!assetService.EIPWebServices.DisplayControlKeypadIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.DisplayControlKeypad = webService.DisplayControlKeypadValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.WebletInstallPolicyEnabled && (!assetService.EIPWebServices.IsWebletInstallPolicyIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.IsWebletInstallPolicyEnabled = webService.WebletInstallPolicyEnabledValue;
                bEIPWebServiceUpdated = true;
            }
            if (webService.EncryptedEIPWebletInstallPolicyEnabled && (!assetService.EIPWebServices.EncryptedEIPWebletInstallPolicyIsReadOnly || bConfigset))
            {
                assetService.EIPWebServices.EncryptedEIPWebletInstallPolicy = webService.EncryptedEIPWebletInstallPolicyValue;
                bEIPWebServiceUpdated = true;
            }
            // CORS changes use their own flag, so they never trigger the web-service Apply.
            if (webService.CrossOriginResourceSharingEnabled && (!assetService.EIPCorsService.EIPCorsIsReadOnly || bConfigset))
            {
                assetService.EIPCorsService.EIPCorsEnable = webService.CrossOriginResourceSharingEnableValue;
                bCrossOriginResourceSharingEnabled = true;
            }
            if (webService.CrossOriginValidDomainsEnabled && (!assetService.EIPCorsService.ValidDomainIsReadOnly || bConfigset))
            {
                assetService.EIPCorsService.ValidDomains = webService.CrossOriginValidDomainsValue;
                bCrossOriginResourceSharingEnabled = true;
            }
            if (bCompCheck)
            {
                if (bEIPWebServiceUpdated)
                    res.Add(assetService.EIPWebServices.CheckCompliance());
                if (bCrossOriginResourceSharingEnabled)
                    res.Add(assetService.EIPCorsService.CheckCompliance());
            }
            else
            {
                if (bEIPWebServiceUpdated)
                    res.Add(assetService.EIPWebServices.Apply());
                if (bCrossOriginResourceSharingEnabled)
                    res.Add(assetService.EIPCorsService.Apply());
            }
            return res;
        }//UpdateDevice

        /// <summary>
        /// Mobile print is stored in the database only, and nothing goes to the device. The result
        /// reports the old and new on/off state. Other options are only saved when mobile print
        /// itself is enabled in the request.
        /// </summary>
        public static ConfigSetResults MobilePrintUpdateDevice(MobilePrint mobilePrint, int printerID, Boolean bConfigset, Boolean bCompCheck)
        {
            ConfigSetResults res = new ConfigSetResults();

            DeviceManagement.Data.Devices.MobilePrintDevice mid = DeviceManagement.Data.Devices.MobilePrintDevice.GetByPrinterID(printerID);
            // A record that has no ID yet gets a new one before Save.
            if (mid.MobilePrintDeviceID == Guid.Empty)
                mid.MobilePrintDeviceID = Guid.NewGuid();

            if (mobilePrint.IsMobilePrintEnabled)
            {
                bool oldMobilePrintState = mid.IsMobilePrint;
                if (bCompCheck)
                {
                    if (oldMobilePrintState == mobilePrint.IsMobilePrintValue)
                        res.Add(CreateResult(DeviceProperty.MobilePrint, CommunicationResponse.NoCommunicationResponse, ConfigurationResult.Successful, oldMobilePrintState.ToString(), oldMobilePrintState.ToString()));
                    else
                        res.Add(CreateResult(DeviceProperty.MobilePrint, CommunicationResponse.CompConfigNotMatched, ConfigurationResult.NotSupported, oldMobilePrintState.ToString(), mobilePrint.IsMobilePrintValue.ToString()));
                    return res;
                }
                mid.IsMobilePrint = mobilePrint.IsMobilePrintValue;
                res.Add(new ConfigSetResult(DeviceProperty.MobilePrint, ConfigurationResult.Successful, oldMobilePrintState, mobilePrint.IsMobilePrintValue, DateTime.Now, CommunicationResponse.NoCommunicationResponse, Discovery.ConfigSet.SnmpResponse.NoSnmpResponse, 0, null, null));

                // bConfigset also writes the conversion engine when that option is not enabled.
                if (mobilePrint.DocumentConversionEngineEnabled || bConfigset)
                {
                    mid.DocumentConversionEngineID = mobilePrint.DocumentConversionEngineValue;
                }

                if (mobilePrint.AliasEnabled)
                {
                    mid.Alias = mobilePrint.Alias;
                }

                if (mobilePrint.LoggingEnabled)
                    mid.LoggingEnabled = mobilePrint.LoggingValue;

                if (mobilePrint.EmbedFontsEnabled)
                {
                    mid.EmbedFonts = mobilePrint.EmbedFontsValue;
                }

                mid.Save();
            }
            return res;
        }

        private static ConfigSetResult CreateResult(Discovery.ConfigSet.DeviceProperty prop, Discovery.ConfigSet.CommunicationResponse commResp, Discovery.ConfigSet.ConfigurationResult confResult, string oldValue, string newValue)
        {
            var csr = new ConfigSetResult(prop);
            csr.CommunicationResponse = commResp;
            csr.OldValue = oldValue;
            csr.NewValue = newValue;
            csr.ConfigurationResult = confResult;
            return csr;
        }

        private static ConfigSetResult CreateResult(Discovery.ConfigSet.DeviceProperty prop, string appName, string selectedAction, Discovery.ConfigSet.CommunicationResponse commResp, Discovery.ConfigSet.ConfigurationResult confResult, string oldValue, string newValue)
        {
            var csr = new ConfigSetResult(prop);
            csr.CommunicationResponse = commResp;
            // With no app name, the label is the action alone. This is how whole-mode failures are
            // reported.
            csr.AppName = (appName != null) ? selectedAction + " : " + appName : selectedAction;
            csr.OldValue = oldValue;
            csr.NewValue = newValue;
            csr.ConfigurationResult = confResult;
            return csr;
        }

        /// <summary>
        /// This re-labels the results the device service returns. Each copy gets "selectedAction :
        /// name", and the copy keeps the device's old and new values unless an override is passed.
        /// Passing null for an override keeps the device's value.
        /// </summary>
        private static ConfigSetResults CreateResult(ConfigSetResults reslist, string selectedAction, string oldAction = null, string NewAction = null, string AppName = null)
        {
            var tempReslist = new ConfigSetResults();
            foreach (var csr in reslist)
            {
                var tempcsr = new ConfigSetResult(csr.DeviceProperty);
                tempcsr.CommunicationResponse = csr.CommunicationResponse;
                // With AppName "Scan" and selectedAction "SDE_ADD_WORKPLACE_APPS", the label
                // becomes "SDE_ADD_WORKPLACE_APPS : Scan".
                tempcsr.AppName = (AppName != null) ? selectedAction + " : " + AppName : selectedAction + " : " + csr.AppName;
                tempcsr.OldValue = (oldAction != null) ? oldAction : csr.OldValue;
                tempcsr.NewValue = (NewAction != null) ? NewAction : csr.NewValue;
                tempcsr.ConfigurationResult = csr.ConfigurationResult;
                tempReslist.Add(tempcsr);
            }

            return tempReslist;
        }
    }//end class
}
