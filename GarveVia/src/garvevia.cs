using System;
using System.Reflection;
using System.Threading;
using System.Runtime.Remoting;

namespace Obrefen.Scheduler
{
/// <summary>
/// garvevia.exe process that concatenates the arguments and calls
/// the correct task. If the class spawns a thread we don't care so for Suspend
/// and Resume - which would require changes is the scheduler's classes.
/// </summary>
/// <remarks>
/// The previous programs did:
/// xrxevent event assemblyname classname wakeupArgs
/// This program concatenates the to groups to
/// xrxevent assemblyname classname event wakeupArgs
/// </remarks>
class GarveVia
{
	/// <summary>
	/// Single-threaded apartment for the process, in case the loaded task uses COM objects.
	/// </summary>
	[STAThread]
		static int Main(string[] args)
	{
		// Needs event, assembly and class; a fourth argument is optional and any beyond four are
		// ignored. The exception escapes Main, so nothing is logged for this case.
		if(args.Length < 3)
			throw new ArgumentException("Not enough arguments");

        // Underscores stand for spaces, and the literal "0x00" stands for a real underscore.
        // Example: "Daily_Run0x00A" becomes "Daily Run_A". The order matters: "0x00" is replaced
        // after the underscores, so the underscores it produces are kept.
        string name = args[0].Replace("_", " ").Replace("0x00", "_");
        string assemblyName = args[1];
        string className = args[2];
        string param = null;
        // The argument is only taken when there are exactly four; with five or more, param stays
        // null.
        if( 4 == args.Length ) {
            param = args[3].Replace("_", " ");
            param = param.Replace("0x00", "_");
        }

		//Ensures All Remoting mechanisms are in place.
		RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
		// Exit code 0 means the task ran; 1 means one of the listed exceptions was caught and
		// logged.
		return RunEvent(name, assemblyName, className, param)?0:1;
	}

	/// <summary>Execute a task
	/// 
	/// </summary>
	/// <param name="name">name of the event</param>
	/// <param name="assemblyName">name of the assembly the class is part of</param>
	/// <param name="className">class that will be executed</param>
	/// <param name="param">argument to the wakeup method, can be null</param>
	/// <returns></returns>
	protected static bool RunEvent(string name, string assemblyName, string className, string param)
	{
		object o = null;
		MethodInfo meth = null;

		try 
        {
			// create object
			o = Activator.CreateInstance( assemblyName, className ).Unwrap() ;

			// call the wakeup method with the parameter and the event name
			meth = o.GetType().GetMethod("wakeUp");
			if (meth == null)
				throw new MissingMethodException(className, "wakeUp");
			// Builds one slot per declared parameter so Invoke gets the right count; slots that
			// are not filled stay null.
			object[] wakeupArgs = new object[meth.GetParameters().Length];
			// The first parameter gets the argument and the second gets the event name. Example:
			// wakeUp(string a, string b) gets (param, name); a one-parameter wakeUp gets only
			// param; with no parameters both are dropped.
			if (param != null && wakeupArgs.Length != 0)
				wakeupArgs[0] = param;
			if (wakeupArgs.Length > 1)
				wakeupArgs[1] = name;
			meth.Invoke(o, wakeupArgs);
		}
		catch (ThreadAbortException e) 
		{
            // ignore this exception, it is caused by the thread being
            // aborted during an ungraceful shutdown
            string cause = e.Message;
		}
		catch (ArgumentException e)
		{
			// Every handler below follows the same pattern: log the failure under the event name
			// as source, then log it again under the default source, and return false. Only
			// ArgumentNullException and FormatException from the logging itself are swallowed; any
			// other error raised while logging escapes from RunEvent.
			try 
			{
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (MissingMethodException e)
		{
			try 
			{
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (TypeLoadException e) 
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (MethodAccessException e) 
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (MemberAccessException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (TargetInvocationException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (System.Runtime.InteropServices.InvalidComObjectException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (NotSupportedException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (BadImageFormatException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (System.IO.IOException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (System.Reflection.AmbiguousMatchException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (System.Reflection.TargetException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		} 
		catch (System.Reflection.TargetParameterCountException e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}
		catch (InvalidOperationException  e)
		{
			try {
				// log exception
				string msg;
				msg = String.Format("Exception\nClass Name = {0}\nError = {1}\n",
					className,
					e.ToString());
				XErrorLog.Initialize().LogError(name, msg);
				XErrorLog.Initialize().LogError(msg);
			}
            catch (ArgumentNullException ex)
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
            catch (FormatException ex) 
			{
                // Catching this, because apparently can't shut down without it
                string cause = ex.Message;
			}
			return false;
		}

		// Reached only when no exception escaped from wakeUp, including when wakeUp ran with null
		// slots in place of missing arguments.
		return true;
	}
}
}
