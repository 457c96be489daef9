using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Data;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Default print policy plan selection and policy cache decisions. Plan lookups go through the
	/// database named by the global settings DSN.
	/// </summary>
	public class PrintPolicyPlanDefault : Obrefen.CWW.CWWLib.Base
	{
		/// <summary>
		/// Static, so it is shared by every instance. Setting PolicyCacheNeedRefresh to true also
		/// sets this flag, and nothing in this class ever clears it.
		/// </summary>
		private static bool m_PolicyCacheNoPrintersNeedRefresh = true;

		/// <summary>
		/// Gets or sets whether the policy cache needs to be refreshed
		/// </summary>
		public bool PolicyCacheNeedRefresh
		{
			get { return GS.gs_PolicyCacheNeedRefresh; }
			set
			{
				GS.gs_PolicyCacheNeedRefresh = value;
				// Only a true value marks the no-printers refresh flag, so setting false leaves
				// that flag as it was.
				if (value == true)
				{
					m_PolicyCacheNoPrintersNeedRefresh = true;
				}
			}
		}

		public PolicyCacheMode PrintPolicyCacheMode
		{
			get
			{
				return (PolicyCacheMode)GS.gs_PolicyCacheMode;
			}

			set
			{
				GS.gs_PolicyCacheMode = (int)value;
			}
		}

		/// <summary>
		/// On always uses the cache and Off never does. Auto uses it when the reporting agent count
		/// reaches the threshold, e.g. threshold 50 gives false for 49 agents and true for 50. Any
		/// other mode value gives false.
		/// </summary>
		public bool UsePolicyCache
		{
			get
			{
				bool result = false;

				if (PrintPolicyCacheMode == PolicyCacheMode.On)
				{
					result = true;
				}
				else if (PrintPolicyCacheMode == PolicyCacheMode.Auto)
				{
					// Auto queries the database on every read of this property.
					int agentCount = GetAgentCount();

					if (agentCount < GS.gs_PolicyCacheAutoThreshold)
						result = false;
					else
						result = true;
				}
				else if (PrintPolicyCacheMode == PolicyCacheMode.Off)
				{
					result = false;
				}

				return result; ;
			}
		}

		public PrintPolicyPlanDefault(IGlobalSettings GS)
			: base(GS)
		{
		}

		public static IDictionary<int, string> GetPrintPolicyPlanNamesAll()
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);

			return db.GetPrintPolicyPlanNamesAll();
		}

		public static IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> GetPrintPolicyPlanDefaults()
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);

			return db.GetPrintPolicyPlanDefaults();
		}

		/// <summary>
		/// Determine if the policy is assigned as default
		/// </summary>
		public static bool IsPrintPolicyPlanDefault(int policyID)
		{
			var planList = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();

			// True when any category's default plan has this ID. A plan can be the default for
			// several categories at once.
			return planList.Where(p => p.Value.ID.Equals(policyID)).Count() > 0;
		}

		/// <summary>
		/// Setting a policy to default for the allocated category
		/// </summary>
		public static bool SetPrintPolicyPlanDefault(int? id, PrintPolicyPlanDefaultCategory category)
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);

			return db.SetPrintPolicyPlanDefault(id, category);
		}

        /// <summary>
        /// Updates the Policy Plan Use Default for the printer in CWW
        /// </summary>
        /// <param name="printerID">Printer ID of the printer to be updated</param>
        /// <param name="useDefault">Specifies whether to use the default print plan or not</param>
        /// <returns>True if update is successful.</returns>
        public static bool UpdatePolicyPlanUseDefault(int printerID, bool useDefault)
        {
            PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);

            return db.UpdatePolicyPlanUseDefault(printerID, useDefault);
        }

        /// <summary>
        /// Get the default print policy plan for a specific printer
        /// </summary>
        public static int GetDefaultPrintPolicyPlanID(int printerID)
		{
			var plans = PrintPolicyPlanDefault.GetPrintPolicyPlanDefaults();

			return PrintPolicyPlanDefault.GetDefaultPrintPolicyPlanID(printerID, plans);
		}

		/// <summary>
		/// Get the default print policy plan for a specific printer
		/// </summary>
		public static int GetDefaultPrintPolicyPlanID(int printerID, IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> planList)
		{
			// Zero means no default plan was found, or the matching plan has no ID.
			int result = 0;

			PrintPolicyPlanData data = GetDefaultPrintPolicyPlan(printerID, planList);

			if (data != null)
			{
				result = data.ID ?? 0;
			}

			return result;
		}

		public static PrintPolicyPlanData GetDefaultPrintPolicyPlan(int printerID, IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> planList)
		{
			DeviceData device = Device.GetDeviceData(printerID);

			// The raw printer type is cast without a check. A value outside PrinterType falls to
			// no case and gives null.
			PrinterType pt = (PrinterType)(device.PrinterType);

			return PrintPolicyPlanDefault.GetDefaultPrintPolicyPlan(printerID, pt, device.ColorCapable, planList);
		}

		/// <summary>
		/// Returns null when no category fits or the matching category is missing from planList.
		/// printerID is not used here.
		/// </summary>
		public static PrintPolicyPlanData GetDefaultPrintPolicyPlan(int printerID, PrinterType printerType, DeviceData.TriStateValue colorCapable, IDictionary<PrintPolicyPlanDefaultCategory, PrintPolicyPlanData> planList)
		{		
			PrintPolicyPlanData result = null;

			switch (printerType)
			{
                case PrinterType.Network:
                    // A network printer with unknown colour capability, neither True nor False,
                    // gets no default plan.
                    if (colorCapable == DeviceData.TriStateValue.True && planList.ContainsKey(PrintPolicyPlanDefaultCategory.NetworkColor))
                        result = planList[PrintPolicyPlanDefaultCategory.NetworkColor];
                    else if (colorCapable == DeviceData.TriStateValue.False && planList.ContainsKey(PrintPolicyPlanDefaultCategory.NetworkMono))
                        result = planList[PrintPolicyPlanDefaultCategory.NetworkMono];

                    break;
                case PrinterType.LocalPrinter:
                    if (planList.ContainsKey(PrintPolicyPlanDefaultCategory.LocalPrinter))
                        result = planList[PrintPolicyPlanDefaultCategory.LocalPrinter];
                    break;
            }

			return result;
		}
		
		/// <summary>
		/// Counts only agents whose c_agentReportingToThisServer bit is set. Agents installed
		/// elsewhere are not counted.
		/// </summary>
		public static int GetAgentCount()
		{
			int agentCount = 0;

			ComputersDB dbComputers = new ComputersDB(GlobalSettings.getInstance().Dsn);

			using (IDataReader dr = dbComputers.getComputerNamesWithPrintAgentInstalled())
			{
				// A null reader gives a count of zero.
				if (dr != null)
				{
					while (dr.Read())
					{
						if (GetDBBit(dr, "c_agentReportingToThisServer"))
							agentCount++;
					}
					dr.Close();
				}
			}

			return agentCount;
		}
	}

}
