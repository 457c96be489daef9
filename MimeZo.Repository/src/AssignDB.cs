using System;
using System.Collections.Generic;
using MimeZo.Models;
using CaldaNex.Utilities;
using System.Data;

namespace MimeZo.Repository
{
    /// <summary>
    /// This class represens database function for Assign printers
    /// </summary>
    public class AssignDB : BaseDB
    {
        /// <summary>
        /// db class object
        /// </summary>
        Interfaces.IAssignDB oAssignDB;
        /// <summary>
        /// Constructor
        /// </summary>
        public AssignDB()
        {
            // All printer-assignment queries go through this data-access object.
            oAssignDB = GetDataAccessObject<Interfaces.IAssignDB>();
        }
        /// <summary>
        /// This method is used to get the list of printer objects
        /// </summary>
        /// <returns>List of printer objects</returns>
        public IList<Printer> GetPrinters(bool isExactModel, string modelName, List<int> groups, int policyId)
        {
            try
            {
                IList<Printer> list = new List<Printer>();
                // An empty or null model name returns an empty list without running any query.
                if (!string.IsNullOrEmpty(modelName))
                {
                    // The policy's selected printer ids are fetched once before the loop, so each
                    // row only needs a lookup in memory.
                    List<int> printerList = oAssignDB.GetSelectedPrintersByPolicyId(policyId);
                    using (IDataReader dr = oAssignDB.GetPrinters(modelName, groups))
                    while (dr.Read())
                    {
                        Printer printer = MapToModel(dr);
                        printer.IsPrinterSelected = false;
                        // A policy id of 0 leaves every printer unselected, even when printerList
                        // has entries.
                        if (policyId != 0)
                        {
                            printer.IsPrinterSelected = printerList.Contains(printer.PrinterId);
                        }

                        // Whether repeated rows are dropped depends on how Printer defines
                        // equality. Contains is a linear scan, so large results cost O(n²).
                        if (!list.Contains(printer))
                        {
                            list.Add(printer);
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method is used to get the printer list by model family id's
        /// </summary>
        /// <param name="modelFamily">List of model family id</param>
        /// <returns> printer list by model family id</returns>
        public IList<Printer> GetPrintersByModelFamily(List<int> modelFamily, List<int> groupList)
        {
            try
            {
                IList<Printer> list = new List<Printer>();
                // An empty family list skips the query and returns an empty list.
                if(modelFamily.Count > 0)
                {
                    using (IDataReader dr = oAssignDB.GetPrintersByModelFamily(modelFamily, groupList))
                    while (dr.Read())
                    {
                        Printer printer = MapToModel(dr);
                        if (!list.Contains(printer))
                        {
                            list.Add(printer);
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is used to map the database fields to printer model object.
        /// </summary>
        /// <param name="dr">db reader object to read the fields from </param>
        /// <returns></returns>
        public Printer MapToModel(IDataReader dr)
        {
            // Each column is copied only when it is non-null and validates. Otherwise the property
            // keeps Printer's default.
            string strValue = string.Empty;
            int intValue = 0;
            // The starting value has no effect, because the out parameter overwrites it before it
            // is read.
            bool boolValue = true;
            Printer printer = new Printer();
            if (dr["p_ipAddress"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_ipAddress"].ToString())) printer.IPAddress = strValue;
            if (dr["p_model"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_model"].ToString())) printer.PrinterModel = strValue;
            if (dr["p_serialNumber"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_serialNumber"].ToString())) printer.SerialNumber = strValue;
            if (dr["p_managed"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out boolValue, dr["p_managed"].ToString())) printer.Managed = boolValue;
            if (dr["p_printerID"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out intValue, dr["p_printerID"].ToString())) printer.PrinterId = intValue;
            // intValue is shared with p_printerID. The column order does not matter, because each
            // assignment reads the value straight after its own validation.
            if (dr["p_type"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out intValue, dr["p_type"].ToString())) printer.PrinterType = intValue;
            if (dr["p_firmware"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_firmware"].ToString())) printer.FirmwareLevel = strValue;
            if (dr["p_statusStringID"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_statusStringID"].ToString())) printer.PrinterStatus = strValue;
            if (dr["p_icon"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_icon"].ToString())) printer.PrinterStatusIcon = strValue;
            if (dr["p_location"] != DBNull.Value && SecurityProvider.CommonDB.ValidateDatabaseValue(out strValue, dr["p_location"].ToString())) printer.PrinterLocation = strValue;
            return printer;
        }
        /// <summary>
        /// This is used to save the printer id along with policy id to database
        /// </summary>
        /// <param name="policyId">Policy id</param>
        /// <param name="printerId">printer id</param>
        public void SaveSelectedPrinters(int policyId, int printerId)
        {
            // Saves one policy–printer pair per call. Callers loop over the selection.
            oAssignDB.SaveSelectedPrinters(policyId, printerId);
        }
        /// <summary>
        ///  This is used to delete the selected printer ip's by thier policy id.
        /// </summary>
        /// <param name="policyId">Policy id</param>
        public void DeleteByPolicyId(int policyId)
        {
            // Removes every printer selection for the policy. This is typically done before
            // SaveSelectedPrinters to replace the whole set.
            oAssignDB.DeleteByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to get the Custom Group Names from Settings page
        /// </summary>
        /// <returns>Table of custom groups</returns>
        public DataTable getAllCustomGroupsDT()
        {
            return oAssignDB.getAllCustomGroupsDT();
        }
        /// <summary>
        /// This is used to get the list of printers by policy id
        /// </summary>
        /// <param name="policyId">Policy id</param>
        /// <returns>List of selected printer ids by policy id</returns>
        public List<int> GetSelectedPrintersByPolicyId(int policyId)
        {
            return oAssignDB.GetSelectedPrintersByPolicyId(policyId);
        }
        /// <summary>
        /// This is used to get the Count Subnet Masks/IP Ranges with thier printer list we have under.
        /// </summary>
        /// <param name="policyId">Policy id</param>
        /// <returns>Datatable</returns>
        public DataTable GetPrinterCountbySubnets(int policyId)
        {
            return oAssignDB.GetPrinterCountbySubnets(policyId);
        }
        /// <summary>
        /// Set Hub and Spokes
        /// </summary>
        /// <param name="policyId">policyId</param>
        /// <param name="printerId">printerId</param>
        /// <param name="isHubDevice">isHubDevice</param>
        /// <param name="hubDeviceId">hubdeviceId</param>
        public void SetHubandSpokes(int policyId, int printerId, bool isHubDevice, int hubDeviceId)
        {
            oAssignDB.SetHubandSpokes(policyId, printerId, isHubDevice, hubDeviceId);
        }
        /// <summary>
        /// Getting Existing hubs.
        /// </summary>
        /// <param name="policyId">policyId</param>
        /// <param name="printerIds">printerIds</param>
        /// <returns></returns>
        public List<int> GetExistingHubs(int policyId, string printerIds)
        {
            // printerIds is passed as one string, not a list. Its format is whatever the data
            // layer expects.
            return oAssignDB.GetExistingHubs(policyId, printerIds);
        }
        /// <summary>
        /// Get device status using printer id
        /// </summary>
        /// <param name="printerId">printer id</param>
        /// <returns>status code</returns>
        public long GetDeviceStatusByPrinterID(int printerId)
        {
            return oAssignDB.GetDeviceStatusByPrinterID(printerId);
        }
        /// <summary>
        /// This method is used to get the model family list
        /// </summary>
        public List<ListItem> GetModelFamilies()
        {
            return oAssignDB.GetModelFamilies();
        }
        /// <summary>
        /// This method is used to get the model family id by the policy
        /// </summary>
        public List<int> GetModelFamiliesByPolicyId(int policyId)
        {
            return oAssignDB.GetModelFamiliesByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to save the selected model families to the database
        /// </summary>
        public void SavePolicyModelFamilies(int policyId, int modelFamilyId)
        {
            oAssignDB.SavePolicyModelFamilies(policyId, modelFamilyId);
        }
        /// <summary>
        /// This method is used to delete the selected model families by policy id
        /// </summary>
        public void DeleteModelFamilyByPolicyId(int policyId)
        {
            // Clears every model-family link for the policy before families are saved again
            // through SavePolicyModelFamilies.
            oAssignDB.DeleteModelFamilyByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to UpdatePrinterFirmwareLevelForPrinter
        /// </summary>
        public void UpdatePrinterFirmwareLevelForPrinter(int PrinterId, string FirmwareLevel)
        {
            oAssignDB.UpdatePrinterFirmwareLevelForPrinter(PrinterId, FirmwareLevel);
        }
        /// <summary>
        /// This method is used to update the device type
        /// </summary>
        /// <param name="PrinterIP">printer ip</param>
        /// <returns>device type</returns>
        public string UpdatePrinterFirmwareLevelFromDiscoveryData(string PrinterIP)
        {
            // The method name says firmware level, but it returns the device type string from the
            // data layer.
            return oAssignDB.UpdatePrinterFirmwareLevelFromDiscoveryData(PrinterIP);
        }
        /// <summary>
        /// This method is used to get the non compliant devices by policy id
        /// </summary>
        /// <param name="policyId">Policy id</param>
        /// <returns>List of printers</returns>
        public IList<Printer> GetNoncompliantDevicesByPolicyId(int policyId)
        {
            return oAssignDB.GetNoncompliantDevicesByPolicyId(policyId);
        }
        /// <summary>
        /// This method is used to get the IsFirmwareUpgradeEnabled for the device
        /// </summary>
        public bool IsFirmwareUpgradeRemoteEnabled(int printerID)
        {
            return oAssignDB.IsFirmwareUpgradeRemoteEnabled(printerID);
        }
    }
}
