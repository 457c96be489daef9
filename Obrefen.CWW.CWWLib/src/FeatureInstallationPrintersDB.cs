using System.Collections.Generic;



#region Common Code

namespace Obrefen.CWW.CWWLib
	{
	/// <summary>
	/// Summary description for FeatureInstallationPrintersDB
	/// </summary>
	public class FeatureInstallationPrintersDB : BaseDB, IFeatureInstallationPrintersDB
		{
		private IFeatureInstallationPrintersDB featureInstallationPrintersDB;

		public FeatureInstallationPrintersDB( string Dsn ) : base( Dsn )
			{
			featureInstallationPrintersDB=CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.FeatureInstallationPrintersDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.FeatureInstallationPrintersDB ) ) as IFeatureInstallationPrintersDB;
			}

		//9.First add the printers to the database
		public void addPrinter( int fis_id, int p_printerID, int fip_sendStatus )
			{
			featureInstallationPrintersDB.addPrinter( fis_id, p_printerID, fip_sendStatus );
			}

		//11.update the status of the printer operation in the database
		public void setPrinterStatus( int fis_id, int p_printerID, int fip_sendStatus )
			{
			featureInstallationPrintersDB.setPrinterStatus( fis_id, p_printerID, fip_sendStatus );
			}

		//2. get the list of printers from the database
		public List<int> getPrinterListById( int fis_id )
			{
			return featureInstallationPrintersDB.getPrinterListById( fis_id );
			}

		//12.remove the printer from the tables when feature insallation is complete
		public void removePrinterBySettingId( int fis_id )   //for that feature install
			{
			featureInstallationPrintersDB.removePrinterBySettingId( fis_id );
			}

		public void removePrinterByPrinterId( int p_printerID )  //done when printer is deleted
			{
			featureInstallationPrintersDB.removePrinterByPrinterId( p_printerID );
			}

		/// <summary>
		/// Removes rows in every installation that carry this status value, not only rows of one
		/// fis_id.
		/// </summary>
		public void removePrinterByStatus( int fip_sendStatus )
			{
			featureInstallationPrintersDB.removePrinterByStatus( fip_sendStatus );
			}

		//4.get the printer sending status from the database
		public int getPrinterFileSendStat( int fis_id, int p_printerID )
			{
			return featureInstallationPrintersDB.getPrinterFileSendStat( fis_id, p_printerID );
			}

		//get printer Ip and the status of the printer operation(use this for dsclite)
		public Dictionary<string, int> getPrinterIP_Stat_ById( int fis_id )
			{
			return featureInstallationPrintersDB.getPrinterIP_Stat_ById( fis_id );
			}

		//get the number of completed printers
		public int getCompletedPrinters( int fis_id )
			{
			return featureInstallationPrintersDB.getCompletedPrinters( fis_id );
			}
		}
	}

#endregion
