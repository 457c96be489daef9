using System;
using System.Collections;
using System.Threading;
using System.Reflection;
using CaldaNex;
using System.Data.SqlClient;
using System.Web.Mail;
using Obrefen.DotNetLib.Data;
using Microsoft.Practices.Unity;
using Unity;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Runs named methods on thread-pool threads and tracks each one's progress, status and
	/// completion in a table keyed by task ID. Finished tasks stay in the table until
	/// RemoveFinishedTask is called, so they still count for lookups by name but not toward
	/// MAX_TASKS.
	/// </summary>
	public class AsyncWorkerObject
	{
		/// <summary>
		/// Values other than OK are negative, so a caller can treat any result below zero as a
		/// refusal to start.
		/// </summary>
		public enum TaskStatus {OK = 0, GeneralError = -1, TaskListFull = -2, ParameterError = -3, Shutdown = -4, IntanceAlreadyRunning = -5,
			// the names the pages use for a task that was started
			OKAY = OK, Success = OK, NotInProgress = OK, STATUS_STARTED = OK}
		private Hashtable taskTable;
		private int newTaskID;
		private bool shutdownFlag;
		/// <summary>
		/// Limits tasks that are not yet complete, not entries in the table. Completed tasks that
		/// were never removed do not block new ones.
		/// </summary>
		private const int MAX_TASKS = 10;

        #region Constructor
		public AsyncWorkerObject()
		{
			taskTable = new Hashtable();
			newTaskID = 0;
			shutdownFlag = false;
		}
        #endregion Constructor

        #region Public properties
        public bool ShutdownFlag
		{
			get{return shutdownFlag;}
		}


        /// <summary>
        /// This function checks the currently executing tasks and determines if there is an instance of the specified
        /// background task currently running
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        public bool instanceAlreadyRunning(string taskName)
		{
		    bool blTaskRunning = false;
			lock( taskTable )
			{
				foreach(int taskID in taskTable.Keys)
				{
					AsyncTaskInfo taskInfo = GetTaskInfo( taskID );
					if( taskInfo.TaskName == taskName && !taskInfo.TaskComplete )
					{
				        blTaskRunning = true;
						break;
					}
				}
			}
			return blTaskRunning;
		}
        #endregion Public properties

        #region Public functions to affect all running tasks
		/// <summary>
		/// Sets the shutdown flag first so that StartNewAsyncTask refuses new work while the
		/// existing tasks are told to stop. Stopping is cooperative: a task ends only when it next
		/// checks ContinueTask.
		/// </summary>
		public void SignalTasksToQuit()
		{
			this.shutdownFlag = true;
			lock( taskTable )
			{
				foreach(int taskID in taskTable.Keys)
				{
					StopAsyncTask( taskID );
				}
			}
		}


		/// <summary>
		/// Clears the shutdown flag only. Tasks already told to stop keep ContinueRunning false.
		/// </summary>
		public void SignalTasksToRun()
		{
			this.shutdownFlag = false;
		}


		/// <summary>
		/// Returns false when the ID is unknown, so removing the same ID twice reports failure the
		/// second time.
		/// </summary>
		public bool RemoveFinishedTask( int completedTaskID )
		{
			bool blOK = true;
			if( taskTable.ContainsKey( completedTaskID ) )
			{
				lock( taskTable ) taskTable.Remove( completedTaskID );
			}
			else
				blOK = false;
			return blOK;
		}
        #endregion Public functions to affect all running tasks

        #region Public functions to affect a single specified task
        public int GetNumTasks()
        {
            return taskTable.Count;
        }


        /// <summary>
        /// The order follows Hashtable key enumeration and is not the start order. An ordinal
        /// outside 0..GetNumTasks()-1 throws.
        /// </summary>
        public int GetTaskID(int nOrdinal)
        {
            ArrayList keys = new ArrayList(taskTable.Keys);
            return (int)keys[nOrdinal];
        }

        /// <summary>
        /// Returns the first match in table order, which can be a completed task when names repeat.
        /// Returns -1 when no task has that name.
        /// </summary>
        public int GetTaskID(string taskName)
        {
            foreach(int taskID in taskTable.Keys)
            {
               AsyncTaskInfo taskInfo = GetTaskInfo(taskID);
               if (taskInfo.TaskName == taskName)
               {
                   return taskID;
               }
            }
            return -1;  // Not found
        }

		public int GetNumRunningTasks()
		{
			int numTasks = 0;
			lock( taskTable )
			{
				foreach(int taskID in taskTable.Keys)
				{
					AsyncTaskInfo taskInfo = GetTaskInfo( taskID );
					if( !taskInfo.TaskComplete )
						numTasks++;
				}
			}
			return numTasks;
		}


		/// <summary>
		/// Returns null for an unknown ID. Callers that dereference the result need the ID to still
		/// be in the table.
		/// </summary>
		public AsyncTaskInfo GetTaskInfo( int runningTaskID )
		{
			AsyncTaskInfo ati = null;
			if( taskTable.ContainsKey( runningTaskID ) )
			{
				ati = (AsyncTaskInfo)taskTable[ runningTaskID ];
			}
			return ati;
		}


		/// <summary>
		/// The start time is set on the worker thread just before the invoke, so queue time in the
		/// pool is not counted.
		/// </summary>
		private void setTaskStartDate( int taskID )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).TaskStart = DateTime.Now;
				}
			}
		}


		private void setTaskEndDate( int taskID )
		{
			lock( taskTable )
			{
				if( taskTable.ContainsKey( taskID ) )
				{
					((AsyncTaskInfo)taskTable[taskID]).TaskEnd = DateTime.Now;
				}
			}
        }


        public void UpdateTaskResults(int taskID, object taskResults)
        {
            if (taskTable.ContainsKey(taskID))
            {
                lock (taskTable)
                {
                    ((AsyncTaskInfo)taskTable[taskID]).TaskResults = taskResults;
                }
            }
        }


        /// <summary>
        /// Replaces the whole entry. Completion flag, dates and ContinueRunning come from the
        /// passed object, not from the old one.
        /// </summary>
        public void UpdateTaskStatus(int taskID, AsyncTaskInfo taskInfo)
        {
            if (taskTable.ContainsKey(taskID))
            {
                lock (taskTable)
                {
                    taskTable[taskID] = taskInfo;
                }
            }
        }

        public void UpdateTaskStatus( int taskID, int percentComplete )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).PercentComplete = percentComplete;
				}
			}
        }

        public void UpdateTaskStatus(int taskID, int percentComplete, int currentDevicesComplete)
        {
            if (taskTable.ContainsKey(taskID))
            {
                lock (taskTable)
                {
                    ((AsyncTaskInfo)taskTable[taskID]).PercentComplete = percentComplete;
                    ((AsyncTaskInfo)taskTable[taskID]).CurrentDevicesComplete = currentDevicesComplete;
                }
            }
        }


        public void UpdateTaskStatus( int taskID, string status )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).TaskStatus = status;
				}
			}
		}


		public void UpdateTaskStatus( int taskID, int percentComplete, string status )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).PercentComplete = percentComplete;
					((AsyncTaskInfo)taskTable[taskID]).TaskStatus = status;
				}
			}
		}


		/// <summary>
		/// Does nothing for an ID that has already been removed, so a task that was removed early
		/// can finish without error.
		/// </summary>
		public void MarkTaskComplete( int taskID )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).TaskComplete = true;
				}
			}
		}


		public void MarkTaskComplete( int taskID, string status )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).TaskComplete = true;
					((AsyncTaskInfo)taskTable[taskID]).TaskStatus = status;
				}
			}
		}


		public void StopAsyncTask( int taskID )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				lock( taskTable )
				{
					((AsyncTaskInfo)taskTable[taskID]).ContinueRunning = false;
				}
			}
		}


		/// <summary>
		/// An unknown or removed ID returns false, which tells a running task to stop.
		/// </summary>
		public bool ContinueTask( int taskID )
		{
			if( taskTable.ContainsKey( taskID ) )
			{
				return ((AsyncTaskInfo)taskTable[taskID]).ContinueRunning;
			}
			return false;
        }
		#endregion Public functions to affect a single specified task

        #region StartNewAsyncTask
        /// <summary>
        /// Without a target object, the class is loaded by assembly and class name, and a new
        /// instance is created in CheckParams.
        /// </summary>
        public TaskStatus StartNewAsyncTask( string assemblyName, string className, string methodName, AsyncTaskInfo taskInfo, ref int tID, object[] paramArray )
		{
			return StartNewAsyncTask( null, assemblyName, className, methodName, taskInfo, ref tID, paramArray );
		}


		/// <summary>
		/// Checks run in this order: shutdown, capacity, single-instance, then parameters. The
		/// first failure is returned and no ID is assigned. tID is set only on OK. IDs start at 1
		/// and are never reused.
		/// </summary>
		public TaskStatus StartNewAsyncTask( object targetObj, string assemblyName, string className, string methodName, AsyncTaskInfo taskInfo, ref int tID, object[] paramArray )
		{
			if( shutdownFlag )
				return TaskStatus.Shutdown;

			if( GetNumRunningTasks() >= MAX_TASKS )
				return TaskStatus.TaskListFull;

            if( !taskInfo.AllowMultipleInstance )
            {
                if( instanceAlreadyRunning( taskInfo.TaskName ) )
                    return TaskStatus.IntanceAlreadyRunning;
            }

            // targetObj, assemblyName and className are passed by ref so the instance created or
            // resolved here is the one the worker invokes.
            if (!CheckParams(ref targetObj, ref assemblyName, ref className, methodName, paramArray))
            {
                return TaskStatus.ParameterError;
            }

			int currentTaskID = Interlocked.Increment( ref newTaskID );
			// The entry is added before the work item is queued, so the worker's status updates
			// always find it.
			lock( taskTable ) taskTable.Add( currentTaskID, taskInfo );
			WorkerItem wi = new WorkerItem();
			wi.TaskID = currentTaskID;
			wi.AssemblyName = assemblyName;
			wi.ClassName = className;
			wi.MethodName = methodName;
			wi.ParamList = paramArray;
            wi.TargetObj = targetObj;
			ThreadPool.QueueUserWorkItem( new WaitCallback( ThreadProc ), wi );
			tID = currentTaskID;
			return TaskStatus.OK;
		}


        /// <summary>
        /// Resolves the target instance and checks each supplied argument against the method's
        /// parameters. It skips the last two parameters, which ThreadProc fills with the task ID
        /// and this worker object. The target method must therefore end with those two parameters.
        /// </summary>
        protected bool CheckParams(ref object targetObj, ref string assemblyName, 
          ref string className, string methodName, object[] paramArray)
        {
            bool blOK = true;
            if( targetObj != null )
            {
               // With a supplied object, the short type name and assembly name are rebuilt from
               // it. fullClassName is then used only in log messages.
               className = targetObj.GetType().Name;
               assemblyName = targetObj.GetType().Assembly.GetName().Name;
            }
            // Assumes the type's namespace equals the assembly name. For example, assembly "A" and
            // class "B" resolve to type "A.B".
            string fullClassName = assemblyName + "." + className;

            try
            {
                //  Load the DLL that holds our class that contains the method we want to invoke
                if( targetObj == null )
                {
                    Assembly assm = Assembly.Load(assemblyName);
                    targetObj = assm.CreateInstance(fullClassName);
                    if (targetObj == null)
                        throw new ArgumentException(fullClassName);
                }

                //  Get information about the method we want to invoke
                MethodInfo metInfo = targetObj.GetType().GetMethod(methodName);
                if (metInfo == null)
                    throw new MissingMethodException(fullClassName, methodName);
                ParameterInfo[] paramInfoArray = metInfo.GetParameters();
                int paramCount = paramInfoArray.Length;


                //  Make sure the parameter types are correct
                for( int numParams = 0; numParams < paramCount && blOK; numParams++ )
                {
                    // For a method with 4 parameters, indexes 2 and 3 are skipped and only 0 and 1
                    // are compared with paramArray.
                    if( paramCount == numParams+1 || paramCount == numParams+2 )
                    {
                      //  The last two parameters (task ID and worker object) are added by this library
                      //      when the method is invoked, so they are not evaluated here
                      continue;
                    }
                    ParameterInfo theParam = paramInfoArray[ numParams ];
                    // An argument passes if it can be assigned to the parameter type or its direct
                    // base type equals the parameter type. A null argument throws here and is not
                    // caught by the handlers below.
                    if( !theParam.ParameterType.IsAssignableFrom( paramArray[numParams].GetType() ) &&
                        !theParam.ParameterType.Equals( paramArray[ numParams ].GetType().BaseType ) )
                    {
                        Type aType = paramArray[numParams].GetType().BaseType;
                        string aTypeName = paramArray[numParams].GetType().AssemblyQualifiedName;
                        blOK = false;
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            catch (ArgumentException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            catch (System.Reflection.AmbiguousMatchException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            catch (MissingMethodException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            catch (System.BadImageFormatException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            catch (System.IO.FileLoadException ex)
            {
                ErrorLog.getInstance().logError(String.Format("Error Calling {0}.{1}", fullClassName, methodName), ex);
                blOK = false;
            }
            return blOK;
        }
        #endregion StartNewAsyncTask

        #region ThreadProc
        /// <summary>
        /// Runs on a pool thread. The method's own exceptions arrive wrapped in
        /// TargetInvocationException, and the inner exception is logged. Every handled failure
        /// still marks the task complete and sets its end date, so it stops counting toward
        /// MAX_TASKS. Exception types not listed propagate out of the pool thread.
        /// </summary>
        public void ThreadProc( object threadInfo )
		{
			WorkerItem wi = (WorkerItem)threadInfo;
			string fullClassName = wi.AssemblyName + "." + wi.ClassName;

			try
			{
				object targetObj = wi.TargetObj;

				//  Get information about the method we want to invoke
				MethodInfo metInfo = targetObj.GetType().GetMethod( wi.MethodName );
				// Appends the task ID and this worker so the invoked method can report progress
				// and poll ContinueTask. For 2 user arguments, the array has 4 entries: args at 0
				// and 1, ID at 2, worker at 3.
				object[] paramArray = new object[wi.ParamList.Length + 2];
				wi.ParamList.CopyTo( paramArray, 0 );
				paramArray[wi.ParamList.Length] = wi.TaskID;
				paramArray[wi.ParamList.Length+1] = this;

				setTaskStartDate( wi.TaskID );

				//  Invoke the method
				metInfo.Invoke( targetObj, paramArray );

				// Marks the task complete first, so for a moment it is complete but has no end
				// date.
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );

			}
			catch( System.NotSupportedException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}", fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.MethodAccessException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.InvalidOperationException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.ArgumentNullException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.ArgumentOutOfRangeException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.ArrayTypeMismatchException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.RankException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.ArgumentException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.Reflection.AmbiguousMatchException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.InvalidCastException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.Reflection.TargetInvocationException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.Reflection.TargetParameterCountException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
			catch( System.Reflection.TargetException ex )
			{
				MarkTaskComplete( wi.TaskID );
				setTaskEndDate( wi.TaskID );
				ErrorLog.getInstance().logError( String.Format( "Error Calling {0}.{1}",fullClassName, wi.MethodName), ex.InnerException == null ? ex : ex.InnerException );
			}
		}
        #endregion ThreadProc
    }
}
