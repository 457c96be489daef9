using Obrefen.CWW.CWWLib.interfaces;
using System;
using Obrefen.CWW.CWWLib.Entities;
using System.Collections.Specialized;
using System.Data;
using Obrefen.CWW.TalriraDiscoveryConst;
using System.Data.SqlServerCe;
using Obrefen.CWW.CWWLib.Sql;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Android upgrade task storage is not available on this edition, and every member throws
    /// NotImplementedException.
    /// </summary>
    class AndroidUpgradeTaskDB : BaseDB, IAndroidUpgradeTaskDB
    {

        public AndroidUpgradeTaskDB(string Dsn)
            : base(Dsn)
        {
        }

        

           /// <summary>
           /// get percentage
           /// </summary>
           /// <param name="taskId"> </param>
           /// <returns> </returns>
           public int getPercentDone(int taskId)
           {
               // Throws instead of returning a percentage, so progress polling must not reach this
               // class.
               throw new NotImplementedException();
           }

           /// <summary>
           /// get task name
           /// </summary>
           /// <param name="taskId"> </param>
           /// <returns> </returns>
           public string getTaskNameById(int taskId)
           {
               throw new NotImplementedException();
           }

           /// <summary>
           /// get task table
           /// </summary>
           /// <param name="taskId"> </param>
           /// <returns> </returns>
           public DataTable getTaskTable(int taskId)
           {
               throw new NotImplementedException();
           }

           /// <summary>
           /// insert android upgrade task
           /// </summary>
           /// <param name="androidTask"> </param>
           /// <returns> </returns>
           public int InsertNewAndroidUpgradeTask(UpgradeAndroidTaskData androidTask)
           {
               // No task is stored and no id is returned.
               throw new NotImplementedException();
           }

           public string getFileNameById(int id)
           {
               throw new NotImplementedException();
           }

           public StringCollection GetTaskNamessByFileId(int fileId)
           {
               throw new NotImplementedException();
           }

           public void deleteFileById(int id)
           {
               throw new NotImplementedException();
           }

           public UpgradeAndroidTaskData GetTaskDataByName(string taskName)
           {
               throw new NotImplementedException();
           }

           public void deleteTaskById(int taskId)
           {
               throw new NotImplementedException();
           }

           public int GetAndroidUpgradeStatus(int taskId)
           {
               throw new NotImplementedException();
           }

           public int GetUpgradeType(int taskId)
           {
               throw new NotImplementedException();
           }

           /// <summary>
           /// Stop and restart both throw, so the task state never changes through this class.
           /// </summary>
           public bool StopSelectedUpgradeTask(int taskId)
           {
               throw new NotImplementedException();
           }

           public bool RestartSelectedUpgradeTask(int taskId)
           {
               throw new NotImplementedException();
           }

        

    }
}
