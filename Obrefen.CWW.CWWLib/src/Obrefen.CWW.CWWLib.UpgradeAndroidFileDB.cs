using System;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// db access for upgrade android file access
    /// </summary>
    public class UpgradeAndroidFileDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.IUpgradeAndroidFileDB
    {
        /// <summary>
        /// upgrade android access to db
        /// </summary>
        private Obrefen.CWW.CWWLib.interfaces.IUpgradeAndroidFileDB upgradeAndroidFileDB;

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="Dsn"></param>
        public UpgradeAndroidFileDB(string Dsn)
            : base(Dsn)
        {
            // Only a SQL Server implementation is supplied here, with no Compact one.
            this.upgradeAndroidFileDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.UpgradeAndroidFileDB),
                                 null,
                                 null) as Obrefen.CWW.CWWLib.interfaces.IUpgradeAndroidFileDB;
           
        }

        /// <summary>
        /// Instances built with this constructor have a null upgradeAndroidFileDB, and any method
        /// call on them throws.
        /// </summary>
        public UpgradeAndroidFileDB()
        {

        }

        /// <summary>
        /// Call to insert UpgradeAndroidFileData into db
        /// </summary>
        /// <param name="upgradeFile"></param>
        /// <returns></returns>
        public bool InsertAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile)
        {
            
            return this.upgradeAndroidFileDB.InsertAndroidUpgradeFile(upgradeFile);
           
        }


        /// <summary>
        /// Call to update upgradeAndroidFile into db
        /// </summary>
        /// <param name="upgradeFile"></param>
        /// <returns></returns>
        public bool UpdateAndroidUpgradeFile(UpgradeAndroidFileData upgradeFile)
        {
            return this.upgradeAndroidFileDB.UpdateAndroidUpgradeFile(upgradeFile);
        }



        /// <summary>
        /// Call to get the Android upgrade file of the specified id
        /// </summary>
        /// <param name="upgradeAndroidFileID"></param>
        /// <returns></returns>
        public UpgradeAndroidFileData GetUpgradeAndroidFileData(int upgradeAndroidFileID)
        {
            return this.upgradeAndroidFileDB.GetUpgradeAndroidFileData(upgradeAndroidFileID);

        }

        /// <summary>
        /// The first argument is a printer id, not a file id as in the clone file lookup.
        /// </summary>
        public UpgradeAndroidFileData GetUpgradeAndroidPackage(int printerId, string fileName, bool isReportSoftwareUpdateStatus)
        {
            return this.upgradeAndroidFileDB.GetUpgradeAndroidPackage(printerId, fileName, isReportSoftwareUpdateStatus);
        }

        public String getFileNameById(int id)
        {
            return this.upgradeAndroidFileDB.getFileNameById(id);
        }

        /// <summary>
        /// Checks to see if a Android Upgrade is available for a particular printer.
        /// </summary>
        /// <param name="printerId"></param>
        /// <returns>Returns a File</returns>
        public UpgradeAndroidFileData CheckUpgradeAndroidPackageAvailable(int printerId, int upgradeDeviceType)
        {
            // upgradeDeviceType is forwarded without any check against a set of allowed values.
            return upgradeAndroidFileDB.CheckUpgradeAndroidPackageAvailable(printerId, upgradeDeviceType);
        }        
    }
}
