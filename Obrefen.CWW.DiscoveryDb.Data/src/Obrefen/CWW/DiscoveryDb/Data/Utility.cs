using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data
{
	/// <summary>
	/// Runs the providers' commands, either on their own connection or inside an open transaction.
	/// </summary>
	public static class Utility
	{
		public static IDataReader ExecuteReader(Database database, DbCommand command)
		{
			return database.ExecuteReader(command);
		}

		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand command)
		{
			CheckOpen(transactionManager);
			return transactionManager.Database.ExecuteReader(command, transactionManager.TransactionObject);
		}

		public static int ExecuteNonQuery(Database database, DbCommand command)
		{
			return database.ExecuteNonQuery(command);
		}

		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand command)
		{
			CheckOpen(transactionManager);
			return transactionManager.Database.ExecuteNonQuery(command, transactionManager.TransactionObject);
		}

		public static object ExecuteScalar(Database database, DbCommand command)
		{
			return database.ExecuteScalar(command);
		}

		public static object ExecuteScalar(TransactionManager transactionManager, DbCommand command)
		{
			CheckOpen(transactionManager);
			return transactionManager.Database.ExecuteScalar(command, transactionManager.TransactionObject);
		}

		private static void CheckOpen(TransactionManager transactionManager)
		{
			if (!transactionManager.IsOpen)
				throw new DataException("Transaction must be open before executing a query.");
		}

		/// <summary>
		/// An ORDER BY list made only of the columns of <paramref name="columnEnum"/> (by column or
		/// property name), each optionally followed by ASC or DESC; anything else is refused, so
		/// no text from the caller reaches the SQL unchecked.
		/// </summary>
		public static string ParseSortExpression(Type columnEnum, string sortExpression)
		{
			if (string.IsNullOrEmpty(sortExpression))
				return string.Empty;

			StringBuilder sb = new StringBuilder();
			foreach (string item in sortExpression.Split(','))
			{
				string[] parts = item.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 0)
					continue;
				if (parts.Length > 2)
					throw new ArgumentException("Invalid sort expression: " + item, "sortExpression");
				string column = FindColumn(columnEnum, parts[0].Trim('[', ']'));
				if (column == null)
					throw new ArgumentException("Unknown sort column: " + parts[0], "sortExpression");
				string direction = "ASC";
				if (parts.Length == 2)
				{
					direction = parts[1].ToUpperInvariant();
					if (direction != "ASC" && direction != "DESC")
						throw new ArgumentException("Invalid sort direction: " + parts[1], "sortExpression");
				}
				if (sb.Length > 0)
					sb.Append(", ");
				sb.Append("[").Append(column).Append("] ").Append(direction);
			}
			return sb.ToString();
		}

		private static string FindColumn(Type columnEnum, string name)
		{
			foreach (Enum value in Enum.GetValues(columnEnum))
			{
				string column = EnumTextValueAttribute.GetText(value);
				if (string.Equals(column, name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(value.ToString(), name, StringComparison.OrdinalIgnoreCase))
					return column;
			}
			return null;
		}
	}
}
