using System.Collections;
using System.Data;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Printer2 = Obrefen.DeviceManagement.Data.Devices.Printer2;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Process-wide singleton for print policy plans. Each call opens a new PrintPolicyPlanDB on
	/// the current DSN.
	/// </summary>
	public class PrintPolicyPlanManager
	{
        // implements Singleton pattern
        static public PrintPolicyPlanManager getInstance()
        {
            lock (syncLock)
            {
                if (null == singleton)
                {
                    singleton = new PrintPolicyPlanManager();
                }
            }

            return singleton;
        }

        private PrintPolicyPlanManager()
        {
        }

        public PrintPolicyPlan GetByID(int id)
        {
            return new PrintPolicyPlan(id);
        }

		// Returns list of all print policy plans
		public System.Collections.ArrayList GetAll()
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
			ArrayList ids = db.GetAllIDs();

			ArrayList plans = new ArrayList();
			for (int i = 0 ; i < ids.Count ; i++)
			{
				plans.Add(new PrintPolicyPlan((int)ids[i]));
			}

			return plans;
		}

		public PrintPolicyPlan Get(string name)
		{
			int id;
			PrintPolicyPlan plan = null;

			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
			// When the name is not found, null is returned.
			if (db.GetID(name, out id))
			{
				plan = new PrintPolicyPlan(id);
			}

			return plan;
		}


		public bool Exists(string name)
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
			return db.Exists(name);
		}

		public PrintPolicyPlan Add(string name)
		{
			PrintPolicyPlanData data = new PrintPolicyPlanData();
			data.Name = name;

			return Add(data);
		}

		public PrintPolicyPlan Add(PrintPolicyPlanData data)
		{
			// Length checks run first. A null Name or Description throws NullReferenceException.
			if (data.Name.Length < 1 || data.Name.Length > PrintPolicyPlan.MAX_NAME_LENGTH)
			{
				string msg = "Name is not valid or exceeds the maximum length of " + PrintPolicyPlan.MAX_NAME_LENGTH + " characters.";
				throw new PrintPolicyPlan.PrintPolicyPlanException(PrintPolicyPlan.Error.INVALID_NAME, msg);
			}
			if (data.Description.Length > PrintPolicyPlan.MAX_DESCRIPTION_LENGTH)
			{
				string msg = "Description exceeds the maximum length of " + PrintPolicyPlan.MAX_DESCRIPTION_LENGTH + " characters.";
				throw new PrintPolicyPlan.PrintPolicyPlanException(PrintPolicyPlan.Error.INVALID_DESCRIPTION, msg);
			}

			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
			// The check and the insert are separate calls, so two adds with the same name at the
			// same time can both pass this check.
			if (db.Exists(data.Name))
			{
				string msg = "Name already used by an existing PrintPolicyPlan";
				throw new PrintPolicyPlan.PrintPolicyPlanException(PrintPolicyPlan.Error.DUPLICATE_NAME, msg);
			}
			
			int id = db.AddPrintPolicyPlan(data);

			return new PrintPolicyPlan(id);
        }

		public void Delete(string name)
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);

		    // Looks the plan up by name and deletes it by ID. An unknown name does nothing and
		    // raises no error.
		    PrintPolicyPlan plan = this.Get(name);
            if(plan != null)
            {
                db.Delete(plan.ID);
            }
		}
		
		public void Delete(int id)
		{
			PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
			db.Delete(id);
		}

        /// <summary>
        /// When useDefaylt is true, the planID passed in is ignored and replaced with the printer's
        /// default plan ID before it is saved.
        /// </summary>
        public static void SetPrinterPolicyPlan(int printerID, bool useDefaylt, int? planID)
        {
            PrintPolicyPlanDB printPolicyPlanDB = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            if (useDefaylt)
            {
                planID = PrintPolicyPlanDefault.GetDefaultPrintPolicyPlanID(printerID);
            }
            printPolicyPlanDB.SetPrinterPolicyPlan(printerID, useDefaylt, planID);
        }

		public PrintPolicyPlan GetPrintersAssignedPlan(int printerId)
		{
            PrintPolicyPlan printPolicyPlan = null;

            PrintPolicyPlanDB printPolicyPlanDB = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            // -1 means no explicit plan. In that case the printer's use-default flag decides
            // between the default plan and null.
            int planID = printPolicyPlanDB.GetAssignedPrintPolicyPlanID(printerId);
            if(planID != -1)
            {
                printPolicyPlan = new PrintPolicyPlan(planID);
            }
            else
            {
                Printer2 printer = new Printer2(printerId);
                if(printer.p2_PrintPolicyPlanUseDefault)
			        printPolicyPlan = new PrintPolicyPlan(PrintPolicyPlanDefault.GetDefaultPrintPolicyPlanID(printerId));
            }
            return printPolicyPlan;
        }

        /// <summary>
        /// The caller owns the returned reader and has to dispose it.
        /// </summary>
        public IDataReader GetByPrinterType(PrinterType printerType)
        {
            DeviceDB deviceDB = new DeviceDB(GlobalSettings.getInstance().Dsn);
            return (deviceDB.GetByPrinterType((int)printerType));
        }

        public void ClearPrintersAssignedPlan(int printerId)
        {
            PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            db.ClearPrintPolicyPlan(printerId);
        }


        public PrintPolicyPlan.Error Copy(string sourceName, string targetName, string lastEditedByUserName)
        {
            PrintPolicyPlan.Error err = PrintPolicyPlan.Error.NO_ERROR;

            PrintPolicyPlanDB db = new PrintPolicyPlanDB(GlobalSettings.getInstance().Dsn);
            // This uses the literal 100 and not MAX_NAME_LENGTH. Add checks the name again and
            // throws if it is invalid.
            if (targetName.Length < 1 || targetName.Length > 100)
            {
                err = PrintPolicyPlan.Error.INVALID_NAME;
            }
            else if (db.Exists(targetName))
            {
                err = PrintPolicyPlan.Error.DUPLICATE_NAME;
            }

            if (err == PrintPolicyPlan.Error.NO_ERROR)
            {
                PrintPolicyPlan sourcePrintPolicyPlan = Get(sourceName);
                if (null == sourcePrintPolicyPlan)
                {
                    err = PrintPolicyPlan.Error.PLAN_NOT_FOUND;
                }
                else
                {
                    PrintPolicyPlanData data = sourcePrintPolicyPlan.GetData();
                    data.Name = targetName;
                    data.LastEditedBy = lastEditedByUserName;

                    // The target must exist before rules can be assigned to it. Only the plan data
                    // and its rule assignments are copied.
                    PrintPolicyPlan targetPrintPolicyPlan = Add(data);

                    ArrayList printControlRules = sourcePrintPolicyPlan.GetAssignedPrintControlRules();
                    for (int i = 0; i < printControlRules.Count; i++)
                    {
                        targetPrintPolicyPlan.AssignPrintControlRule((PrintControlRule)printControlRules[i]);
                    }
                }
            }

            return err;
        }

        static object syncLock = new object();
        static PrintPolicyPlanManager singleton = null;

    }
}
