using System;
using System.Data.Common;

namespace Obrefen.CWW.DiscoveryDb.Data
{
	/// <summary>A provider command about to run or just run: the command, the method and its object.</summary>
	public class CommandEventArgs : EventArgs
	{
		private readonly DbCommand command;
		private readonly string methodName;
		private readonly object entity;

		public CommandEventArgs(DbCommand command, string methodName)
			: this(command, methodName, null)
		{
		}

		public CommandEventArgs(DbCommand command, string methodName, object entity)
		{
			this.command = command;
			this.methodName = methodName;
			this.entity = entity;
		}

		public DbCommand Command { get { return command; } }
		public string MethodName { get { return methodName; } }
		public object Entity { get { return entity; } }
	}

	public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
