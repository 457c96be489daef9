using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Graph report storage for this edition; every member throws, so graph features cannot be
    /// served from this database.
    /// </summary>
    internal class ReportGraphDB
		: BaseDB,
		IReportGraphDB 
	{
		public ReportGraphDB(string Dsn)
			:base(Dsn)
		{
			
		}
		#region IReportGraphDB Members

		public bool Delete( int reportGraphId )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader Get( int reportGraphID )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetAll()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Throws rather than returning a default DateTime, which keeps a date-range calculation
		/// from starting at DateTime.MinValue.
		/// </summary>
		public DateTime GetEarliestPollDate()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetMetadata( int graphId )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetNamedReportByID( int reportId )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetNamedReportByName( string reportName )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetPredefinedReportByType( int reportType )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public IDataReader GetReportsOfType( int reportType )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Accepts every graph setting, including size and palette, but persists none of them.
		/// </summary>
		public int Insert( 
			int reportType, 
			string reportName, 
			int graphType, 
			string groups, 
			int axisType, 
			bool isStacked, 
			int height, 
			int width, 
			int paletteType, 
			int periodType, 
			int periodSize, 
			DateTime startDate, 
			DateTime endDate, 
			string comment, 
			int emailSubjectType, 
			string emailSubject, 
			int emailNoteType, 
			string emailNote, 
			string culture, 
			bool showValues )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Both existence checks throw, so a duplicate-name check built on them fails rather than
		/// wrongly reporting no match.
		/// </summary>
		public bool NamedReportExists( int id, string name )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool NamedReportExists( int id )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool PreDefinedReportExists( int reportType )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public bool ReportNameExists( string reportName, int reportId )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public int Update( 
			int id, 
			int reportType, 
			string reportName, 
			int graphType, 
			string groups, 
			int axisType, 
			bool isStacked, 
			int height, 
			int width, 
			int paletteType, 
			int periodType, 
			int periodSize, 
			DateTime startDate, 
			DateTime endDate, 
			string comment, 
			int emailSubjectType, 
			string emailSubject, 
			int emailNoteType, 
			string emailNote, 
			string culture, 
			bool showValues )
		{
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion
	}
}
