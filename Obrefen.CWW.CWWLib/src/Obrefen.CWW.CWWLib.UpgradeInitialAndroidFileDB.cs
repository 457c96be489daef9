using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// db access for Initial upgrade android file access
    /// </summary>
    public class UpgradeInitialAndroidFileDB : BaseDB, Obrefen.CWW.CWWLib.interfaces.IUpgradeInitialAndroidFileDB
    {
        /// <summary>
        /// Initial upgrade android access to db
        /// </summary>
        private Obrefen.CWW.CWWLib.interfaces.IUpgradeInitialAndroidFileDB upgradeInitialAndroidFileDB = null;

        /// <summary>
        /// The field stays null after this constructor, so any method call throws
        /// NullReferenceException.
        /// </summary>
        public UpgradeInitialAndroidFileDB()
        {

        }

        /// <summary>
        /// public constructor
        /// </summary>
        /// <param name="Dsn"></param>
        public UpgradeInitialAndroidFileDB(string Dsn)
            : base(Dsn)
        {
            // Only a SQL Server implementation is passed, so there is no Compact version of this
            // store.
            this.upgradeInitialAndroidFileDB = CreateDatabaseObject(typeof(Obrefen.CWW.CWWLib.Sql.UpgradeInitialAndroidFileDB),
                                 null,
                                 null) as Obrefen.CWW.CWWLib.interfaces.IUpgradeInitialAndroidFileDB;
           
        }

        /// <summary>
        /// Call to Insert intial upgrade Android file into the database
        /// </summary>
        /// <param name="upgradeFile"></param>
        /// <returns></returns>
        public bool InsertIntitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile)
        {
            // The misspelling "Intitial" is part of the interface member name. Renaming it here
            // breaks the interface contract.
            return this.upgradeInitialAndroidFileDB.InsertIntitialAndroidUpgradeFile(upgradeFile);
   
        }

        /// <summary>
        /// Call to update intial upgrade Android file into the database
        /// </summary>
        /// <param name="upgradeFile"></param>
        /// <returns></returns>
        public bool UpdateInitialAndroidUpgradeFile(UpgradeInitialAndroidFileData upgradeFile)
        {
            return this.upgradeInitialAndroidFileDB.UpdateInitialAndroidUpgradeFile(upgradeFile);
        }

        /// <summary>
        /// get intial upgrade Android file from the database
        /// </summary>
        /// <returns></returns>
        public UpgradeInitialAndroidFileData GetUpgradeInitialAndroidFileData()
        {
            // This sits beside GetInitialUpgradeAndroidFileData, whose name differs only in word
            // order. The two are separate interface members.
            return this.upgradeInitialAndroidFileDB.GetUpgradeInitialAndroidFileData();
        }

        /// <summary>
        /// Delete the initial Android file from the database
        /// </summary>
        /// <returns></returns>
        public bool DeleteInitialAndroidUpgradeFile()
        {
            return this.upgradeInitialAndroidFileDB.DeleteInitialAndroidUpgradeFile();
        }

        /// <summary>
        /// Get the initial Android file data from the database
        /// </summary>
        /// <returns></returns>
        public UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData()
        {
            return this.upgradeInitialAndroidFileDB.GetInitialUpgradeAndroidFileData();
        }

        /// <summary>
        /// This overload looks the file up by name. The parameterless overload takes no key.
        /// </summary>
        public UpgradeInitialAndroidFileData GetInitialUpgradeAndroidFileData(string fileName)
        {
            return this.upgradeInitialAndroidFileDB.GetInitialUpgradeAndroidFileData(fileName);
        }

        /// <summary>
        /// Update the description in the initial Android file table
        /// </summary>
        /// <param name="FileDescription">The Android file description</param>
        /// <returns>True if specified android file was updated, False otherwise</returns>
        public bool UpdateInitialAndroidUpgradeFileDescription(string FileDescription)
        {
            // This takes no id, so it updates whichever initial file record the store holds.
            return this.upgradeInitialAndroidFileDB.UpdateInitialAndroidUpgradeFileDescription(FileDescription);
        }
    }
}
