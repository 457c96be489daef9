using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Reads and writes the per-condition icon flags: current values, plus defaults used for
	/// restore.
	/// </summary>
	internal class ErrorWarningIconsDB : BaseDB, IErrorWarningIconsDB
	{
		public ErrorWarningIconsDB(string Dsn)
			: base(Dsn)
		{
		}

		DataTable IErrorWarningIconsDB.GetErrorWarningSettings()
		{
			// Rows come back ordered by i_DisplayOrder, so callers can bind them in display order
			// directly.
			string sql = "SELECT i_ID,i_DescriptionLiteralName,i_DecimalMask,i_CurrentError,i_CurrentWarn,i_CurrentOk,i_DefaultError,i_DefaultWarn,i_DefaultOk FROM errorWarningIcons ORDER BY i_DisplayOrder ASC";
			DataSet ds = XDADbHelper.ExecuteDataset(Dsn, CommandType.Text, sql);
			// Returns an empty table rather than null when no result table comes back.
			if(ds.Tables.Count > 0)
			{
				return ds.Tables[0];
			}
			else
			{
				return new DataTable();
			}
		}

		/// <summary>
		/// Copies each default column onto its current column for all rows in one statement. The
		/// listed data errors become false; other exceptions still propagate.
		/// </summary>
		bool IErrorWarningIconsDB.RestoreDefaultSettings()
		{
			string sql = "UPDATE errorWarningIcons SET i_CurrentError = i_DefaultError, i_CurrentWarn = i_DefaultWarn, i_CurrentOk = i_DefaultOk";

			try
			{
				XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
			}
			catch (InvalidCastException) { return false; }
			catch (SqlException) { return false; }
			catch (System.Data.SqlServerCe.SqlCeException) { return false; }
			catch (System.IO.IOException) { return false; }
			catch (ObjectDisposedException) { return false; }
			catch (InvalidOperationException) { return false; }

			return true;
		}

		/// <summary>
		/// Flags are written as 1 or 0. A row is written only when i_ID matches; if none does,
		/// nothing changes and the result is still true.
		/// </summary>
		bool IErrorWarningIconsDB.SaveErrorWarningSettings(bool error, bool warning, bool ok, int id)
		{
			try
			{
				string sql = "";
				// All values are ints or ints from bools, so the formatted text holds only digits.
				sql += string.Format("UPDATE errorWarningIcons SET i_CurrentError = {0}, i_CurrentWarn = {1},i_CurrentOk = {2} WHERE i_ID = {3}",
				(error) ? 1 : 0, (warning) ? 1 : 0, (ok) ? 1 : 0, id);

				XDADbHelper.ExecuteNonQuery(Dsn, CommandType.Text, sql);
			}
			catch (ArgumentNullException) { return false; }
			catch (FormatException) { return false; }
			catch (InvalidCastException) { return false; }
			catch (SqlException) { return false; }
			catch (System.Data.SqlServerCe.SqlCeException) { return false; }
			catch (System.IO.IOException) { return false; }
			catch (ObjectDisposedException) { return false; }
			catch (InvalidOperationException) { return false; }

			return true;
		}
	}
}
