using System;
using System.Collections.Generic;
using Obrefen.GALDELOR.RemoteDeviceManagement;

using System.Linq;

namespace Obrefen.CWW.CWWLib
{
    public class PrintControlXSMTypeLib : Base
    {
        static public PrintAgentStatsType GetXDMPrintAgentStats()
        {
            PrintAgentStatsType printAgentStats = new PrintAgentStatsType();

            ComputersDB computersDB = new ComputersDB(GlobalSettings.getInstance().Dsn);

            // the first count will be a count of all computers that have ever joined
            printAgentStats.computersFound = computersDB.getComputerCount("");
            printAgentStats.computersFoundSpecified = true;

            //the second query will get a count of all computers with the Print Agent version
            int agentsInstalled;
            string currentTuple;
            Dictionary<string, int> versionCounts;
            
            using (System.Data.IDataReader reader = computersDB.getComputerNamesWithPrintAgentInstalled())
            {
                // A null reader leaves agentsInstalled and the version stats unset and their
                // Specified flags false.
                if(reader != null)
                {
                    agentsInstalled = 0;

                    currentTuple = "";
                    versionCounts = new Dictionary<string,int>();

                    while (reader.Read())
                    {
                        // Counted before the version check, so agents with no version string still
                        // count as installed but appear in no version bucket.
                        ++agentsInstalled;

                        currentTuple = Common.getDBStringEmpty(reader, "c_agentProductVersion");

                        if (null == currentTuple
                            || (0 == currentTuple.Length))
                        {
                            continue;
                        }
                        
                        if (versionCounts.ContainsKey(currentTuple))
                            versionCounts[currentTuple]++;
                        else
                            versionCounts.Add(currentTuple, 1);
                    }

                    reader.Close();

                    printAgentStats.agentsInstalled = agentsInstalled;

                    IEnumerable<PrintAgentVersionStatsType> printAgentVersionStatsCollection = versionCounts.Select(agent => new PrintAgentVersionStatsType
                        {
                            printAgentVersion = agent.Key,
                            agentsInstalledVersion = agent.Value,
                            agentsInstalledVersionSpecified = true
                        });

                    printAgentStats.printAgentVersionStats = printAgentVersionStatsCollection.ToArray();
                    printAgentStats.agentsInstalledSpecified = true;
                }
            }

            return printAgentStats;
        }

        static public IList<XDMQuotaType> GetUserQuotaDataXDMQuotaType()
        {
            IList<XDMQuotaType> quotaList = new List<XDMQuotaType>();
            PrintControlQuotaDB pcqDB = new PrintControlQuotaDB(GlobalSettings.getInstance().Dsn);

            using (System.Data.IDataReader reader = pcqDB.GetUserQuotaData())
            {
                while (reader.Read())
                {
                    // A NULL value (DBNull) fails the as cast, so missing numbers are sent as 0
                    // and a missing date as DateTime.MinValue.
                    quotaList.Add(new XDMQuotaType
                    {
                        Budget = reader["Budget"] as double? ?? 0,
                        BudgetUsed = reader["BudgetUsed"] as double? ?? 0,
                        BudgetSpecified = true,
                        BudgetUsedSpecified = true,

                        ColorImpressions = reader["ColorImpressions"] as int? ?? 0,
                        ColorImpressionsSpecified = true,

                        ColorImpressionsUsed = reader["ColorImpressionsUsed"] as int? ?? 0,
                        ColorImpressionsUsedSpecified = true,

                        DateInsertedSpecified = false,

                        DateModified = reader["DateModified"] as DateTime? ?? DateTime.MinValue,
                        DateModifiedSpecified = true,

                        StatusSpecified = false,

                        TotalImpressions = reader["TotalImpressions"] as int? ?? 0,
                        TotalImpressionsSpecified = true,

                        TotalImpressionsUsed = reader["TotalImpressionsUsed"] as int? ?? 0,
                        TotalImpressionsUsedSpecified = true,
                        
                        UserID = reader["UserID"] as string,
                        UserName = reader["UserName"] as string

                        // Status is not being inserted or selected from the datareader
                    });
                }
            }

            return quotaList;
        }

        static public void TestGetXDMPrintAgentStats()
        {
            Obrefen.GALDELOR.RemoteDeviceManagement.PrintAgentStatsType printAgentStats = GetXDMPrintAgentStats();
        }
    }
}
