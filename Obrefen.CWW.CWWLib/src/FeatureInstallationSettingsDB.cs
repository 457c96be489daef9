using System;
using System.Data;

namespace Obrefen.CWW.CWWLib
	{
	/// <summary>
	/// Summary description for FeatureInstallationSettingsDB
	/// </summary>
	public class FeatureInstallationSettingsDB : BaseDB, IFeatureInstallationSettingsDB
		{
		private IFeatureInstallationSettingsDB featureInstallationSettingsDB;

		public FeatureInstallationSettingsDB( string Dsn ) : base( Dsn )
			{
			featureInstallationSettingsDB=CreateDatabaseObject( typeof( Obrefen.CWW.CWWLib.Sql.FeatureInstallationSettingsDB ), typeof( Obrefen.CWW.CWWLib.SqlCe.FeatureInstallationSettingsDB ) ) as IFeatureInstallationSettingsDB;
			}

		//saves a new feature installation setting in the database
		public int saveFeatureInstallationSettings( String sfileName, String sfilePath, int totalPrinters,
														int appliedPrinters, DateTime duploadTime, int status )
			{
			return featureInstallationSettingsDB.saveFeatureInstallationSettings( sfileName, sfilePath, totalPrinters, appliedPrinters, duploadTime, status );
			}

		//store the values in the database
		public void updateFeatureInstallationSettings( int fis_id, String sfileName, String sfilePath, int totalPrinters,
													int appliedPrinters, DateTime duploadTime, int status )
			{
			featureInstallationSettingsDB.updateFeatureInstallationSettings( fis_id, sfileName, sfilePath, totalPrinters, appliedPrinters, duploadTime, status );
			}

		public void setStatus( int fis_id, int status )
			{
			featureInstallationSettingsDB.setStatus( fis_id, status );
			}

		public IDataReader getFeatureInstallationSettingById( int fis_id )
			{
			return featureInstallationSettingsDB.getFeatureInstallationSettingById( fis_id );
			}

		/// <summary>
		/// Deleting the setting here does not touch its printer rows, which
		/// removePrinterBySettingId clears separately.
		/// </summary>
		public void deleteFeatureInstallationSettingById( int fis_id )
			{
			featureInstallationSettingsDB.deleteFeatureInstallationSettingById( fis_id );
			}

		//get file path
		public string getFilePathById( int fis_id )
			{
			return featureInstallationSettingsDB.getFilePathById( fis_id );
			}
		}
		}
