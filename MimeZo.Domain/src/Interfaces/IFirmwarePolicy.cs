using System;
using System.Collections.Generic;
using MimeZo.Models;

namespace MimeZo.Domain.Interfaces
{
    /// <summary>
    /// Interface for firmware policy
    /// </summary>
    public interface IFirmwarePolicy
    {
        /// <summary>
        /// Get policy by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        FirmwarePolicyViewModel GetById(int id);
        /// <summary>
        /// Delete firmware policy
        /// </summary>
        /// <param name="id"></param>
        /// <param name="user"></param>
        /// <param name="address"></param>
        void Delete(List<int> id, string user, string address);
        /// <summary>
        /// Check the name is valid or not
        /// </summary>
        /// <param name="policyId"></param>
        /// <returns></returns>
        bool IsValidName(String policyName, int policyId);
        /// <summary>
        /// Save
        /// </summary>
        /// <param name="policy"></param>
        void Save(FirmwarePolicyViewModel policy, string user, string address, string selectedPrinters);
        /// <summary>
        /// Update Firmware policy
        /// </summary>
        /// <param name="policy"></param>
        void Update(FirmwarePolicyViewModel policy, string user, string address, string selectedPrinters);
        /// <summary>
        /// Get all firmware policies
        /// </summary>
        /// <returns></returns>
        List<FirmwarePolicy> GetAllPolicies();
        /// <summary>
        /// To copy policy
        /// </summary>
        /// <param name="policyId"></param>
        /// <param name="user"></param>
        /// <param name="address"></param>
        void Copy(int policyId, string user, string address);
        /// <summary>
        /// To release a upgrade policy
        /// </summary>
        /// <param name="policyIds"></param>
        /// <param name="user"></param>
        /// <param name="address"></param>
        void ReleaseUpgrade(List<int> policyIds, string user, string address);

        /// <summary>
        /// Gets the do device file upload support for model.
        /// </summary>
        /// <param name="modelName">Name of the model.</param>
        /// <returns></returns>
        bool GetPrinterModelSupportsDFD(string modelName);

        /// <summary>
        /// Stop firmware policy
        /// </summary>
        /// <param name="policyIds"></param>
        /// <param name="user"></param>
        /// <param name="address"></param>
        void StopFirmwarePolicy(List<int> policyIds, string user, string address);

        /// <summary>
        /// Save the policy on add/edit base policy
        /// </summary>
        /// <param name="_basePolicy"></param>
        /// <returns></returns>
        void SaveBasePolicy(BasePolicy _basePolicy, string userName, string remoteAddress);

        /// <summary>
        /// Gets the device count by model family.
        /// </summary>
        /// <param name="modelFamilyList">The model family list.</param>
        /// <param name="policyGroupsList">The policy groups list.</param>
        /// <returns></returns>
        int GetDeviceCountByModelFamily(List<int> modelFamilyList, List<int> policyGroupsList);
    }
}
