using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using System.Net;
using Microsoft.Win32;
using System.Security;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.Scheduler;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Clears the override message on each device's control panel. The tasks are queued under the
    /// "PrintersConsoleMessageReset" event.
    /// </summary>
    public class ScheduledTasksResetConsole : ScheduledTasksBase
    {

        #region Public Methods
        private const string ScheduledTasksResetConsoleEventName = "PrintersConsoleMessageReset";

        /// <summary>
        /// The obsolete base constructor does not set the event name, so it is assigned here.
        /// </summary>
        public ScheduledTasksResetConsole() : base()
        {
            EventName = ScheduledTasksResetConsoleEventName;
        }

        public ScheduledTasksResetConsole (GlobalSettings GS) : base(GS, ScheduledTasksResetConsoleEventName) { 

        }

        /// <summary>
        /// Tasks are run in order and one at a time. A listed exception marks that task Stopped and
        /// the loop goes on; any other exception stops the batch and skips SaveTask for the
        /// remaining tasks.
        /// </summary>
        public override PerformTasksResults PerformTasks(List<ScheduledPrinterTask> tasks, string eventParams)
        {
            PerformTasksResults pResults = new PerformTasksResults();

            
            var device = new Device(GS);
            //a little bit of understanding of the PrinterServices is required to understand why DiscoveryLib components are used
            var communicationConfig = new CommunicationSystem();
                                    
            /** Perform each task in order **/
            foreach (ScheduledPrinterTask t in tasks)
            {
                pResults.DevicesAttempted++;

                /** Set the start time and save **/
                t.StartDateTime = DateTime.Now;

                try
                {
                    var discoveryInfo = device.GetDiscoveryInfo(t.PrinterID);
                    // The proxy reaches the device by IP address, which is taken from its stored
                    // discovery info.
                    var proxy = new PrinterDefaultService(discoveryInfo.IPAddress, communicationConfig);                                          
                    String EMPTY_STRING = "";
                    // Setting the override to an empty string and applying it clears the message
                    // currently shown on the panel.
                    proxy.ConsoleMessageInfoService.ConsoleMessageOverride = EMPTY_STRING;                    
                    proxy.ConsoleMessageInfoService.Apply();

                    t.Status = (int)resetPrintersTaskPrinterStatus.OkResponse;
                    pResults.DevicesAnswered++;
                }
                catch (InvalidCastException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (ObjectDisposedException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (FormatException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (OverflowException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (IOException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (InvalidOperationException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (SqlException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (ConfigurationErrorsException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                }
                catch (ArgumentException)
                {
                    t.Status = (int)resetPrintersTaskPrinterStatus.Stopped;
                } 
                finally
                {
                    /** Set the end time and save **/
                    t.EndDateTime = DateTime.Now;
                }
                // Each task is saved as soon as it ends, and every save also reschedules the
                // parent event.
                SaveTask(t);
            }
            CalculateResults(tasks, ref pResults);
            return pResults; 
        }
        #endregion

        #region Helper Methods
        private void CalculateResults(List<ScheduledPrinterTask> tasks, ref PerformTasksResults results) {
            // Success only if every attempted device answered; an empty list also counts as
            // success.
            results.Success = (results.DevicesAttempted == results.DevicesAnswered);
        }
        #endregion
    }
}
