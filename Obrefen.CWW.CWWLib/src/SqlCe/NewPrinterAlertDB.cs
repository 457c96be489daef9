using System.Data;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Keeps one alert row per printer, recording whether the popup was shown and the email sent.
	/// Bools are stored as 1 or 0.
	/// </summary>
	internal class NewPrinterAlertDB : BaseDB, INewPrinterAlertDB
	{
		public NewPrinterAlertDB( string Dsn ) : 
			base( Dsn )
		{
		}

		/// <summary>
		/// Inserts without checking for an existing row; call Exists first to avoid duplicates
		/// unless the schema forbids them.
		/// </summary>
		public void Add(int printerID, bool popupShown, bool emailSend)
		{
			int emailShow = 0;
			int popUpShow = 0;

			if(popupShown == true) popUpShow = 1;
			if(emailSend == true) emailShow = 1;

			// The column order is EmailSend, then PopUpShown, while the parameters list popup
			// first; the format arguments match the columns.
			string sql = " insert into [NewPrintersAlert] (np_PrinterID,np_EmailSend,np_PopUpShown) values ({0}, {1}, {2}) ";
			sql = string.Format( sql, printerID, emailShow, popUpShow);
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sql );
		}

		/// <summary>
		/// Always returns true; a failure comes back as an exception, not false.
		/// </summary>
		public bool Delete(int PrinterID)
		{
			string sql = " delete from [NewPrintersAlert] where np_PrinterID={0} ";
			sql = string.Format( sql, PrinterID );
			XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
			return true;
		}

		/// <summary>
		/// True when any row exists; the value in np_PrinterID itself is not checked.
		/// </summary>
		public bool Exists(int printerID)
		{
			string sql = " select np_PrinterID from [NewPrintersAlert] where np_PrinterID={0} ";
			sql = string.Format( sql, printerID );
			object ret = XDADbHelper.ExecuteScalar( Dsn, CommandType.Text, sql );

			if(ret != null) return true;

			return false;
		}
		public IDataReader GetByPrinterID(int printerID)
        {
            string sql = " select * from [NewPrintersAlert] where np_PrinterID={0} ";
            sql = string.Format(sql, printerID);
            return XDADbHelper.ExecuteReader(Dsn, CommandType.Text, sql);
        }

		public IDataReader GetAll()
		{
			string sql = " select * from [NewPrintersAlert] ";
			return XDADbHelper.ExecuteReader( Dsn, CommandType.Text, sql );
		}

		/// <summary>
		/// If no row matches, nothing is written; this never inserts.
		/// </summary>
		public void UpDate(int printerID, bool popupShown, bool emailShown)
		{
			int emailShow = 0;
			int popUpShow = 0;

			if(popupShown == true) popUpShow = 1;
			if(emailShown == true) emailShow = 1;

			string sql = " update [NewPrintersAlert] set np_EmailSend={0}, np_PopUpShown={1} where np_PrinterID={2} ";
			sql = string.Format( sql, emailShow, popUpShow, printerID );
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sql );
		}


		public void UpDateEmailSend(int printerID, bool emailSend)
		{
			int emailShow = 0;
			if(emailSend == true) emailShow = 1;

			string sql = " update [NewPrintersAlert] set np_EmailSend={0} where np_PrinterID={1} ";
			sql = string.Format( sql, emailShow, printerID );
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sql );
		}


		public void UpDatePopUpShown(int printerID, bool popupShown)
		{	
			int popUpShow = 0;
			if(popupShown == true) popUpShow = 1;

			string sql = " update [NewPrintersAlert] set np_PopUpShown={0} where np_PrinterID={1} ";
			sql = string.Format( sql, popUpShow, printerID );
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sql );
		}

		/// <summary>
		/// Clears alerts for all printers and always reports true.
		/// </summary>
		public bool DeleteAll()
		{
			string sql = " delete from [NewPrintersAlert] ";
			XDADbHelper.ExecuteNonQuery( Dsn, CommandType.Text, sql );
			return true;
		}
	}
}
