#region Using Directives

using System;
using ExceptionManagerWrapper = Obrefen.CWW.SolvaNex.ExceptionManagerWrapper;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.TalriraDiscoveryConst;
using MimeZo.Discovery.CommunicationProtocol.Entities;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// This class is a proxy class used to expose methods of the generated NetTiers classes at run time.   It also exposes features of the underlying data layer.
	///</summary>
	[CLSCompliant(true)]
	public class AppRequestsService : AppRequestsServiceBase
	{
        /// <summary>
        /// Used only to check whether a method is already running before a singleton request is
        /// queued.
        /// </summary>
        DiscoveryStatisticsService m_discoveryStatisticsService = new DiscoveryStatisticsService();

        public AppRequestsService() : base() { }

        /// <summary>
        /// Rows come back oldest request first; the caller owns the reader and must close it.
        /// </summary>
        public IDataReader GetAllRequests()
        {
            string strGetAllRequestsCommand = @" SELECT PrimKey, MethodPK, RequestType, RequestParam1, RequestParam2 FROM AppRequests
                                ORDER BY RequestDate";
            return ConnectionScope.Current.DataProvider.ExecuteReader(CommandType.Text, strGetAllRequestsCommand);
        }

        /// <summary>
        /// Each method key is looked up and its queued requests deleted one key at a time; an empty
        /// array deletes nothing.
        /// </summary>
        public void ClearAppRequestsByMethodPks(int[] methodPks)
        {
            foreach (int methPk in methodPks)
            {
                TList<AppRequests> appRequests = this.GetByMethodPK(methPk);
                this.Delete(appRequests);
            }
        }

        public void DeleteAppRequest(long appRequestPrimKey)
        {
            // The key is a long, so the built text holds only digits and an optional sign.
            string strDeleteRequestCmnd = " DELETE FROM AppRequests WHERE PrimKey =" + appRequestPrimKey;
            ConnectionScope.Current.DataProvider.ExecuteNonQuery(CommandType.Text, strDeleteRequestCmnd);
        }

        public TList<AppRequests> Find(int methodPk, int MethodType, string param1, string param2)
        {
            AppRequestsParameterBuilder builder = new AppRequestsParameterBuilder();
            builder.AppendEquals(AppRequestsColumn.MethodPK, methodPk.ToString());
            builder.AppendEquals(AppRequestsColumn.RequestType, MethodType.ToString());
            // Null or empty parameters add no condition, so they match any stored value.
            if (!string.IsNullOrEmpty(param1))
            {
                builder.AppendEquals(AppRequestsColumn.RequestParam1, param1);
            }
            if (!string.IsNullOrEmpty(param2))
            {
                builder.AppendEquals(AppRequestsColumn.RequestParam2, param2);
            }
            SqlFilterParameterCollection parms = builder.GetParameters();

            // Call Find
            return Find(parms);
        }

        public bool Insert(AppRequests entity, bool singleton)
        {
            if (singleton == true)
            {
                // With singleton set, a request is refused while the discovery method already has
                // running statistics, and RequestDate is left unset.
                if (m_discoveryStatisticsService.GetRunningStatistics(entity.MethodPK).Count > 0)
                    return false;
            }
            // RequestDate orders the queue in GetAllRequests, so it is stamped just before
            // insertion; this overload is the only path shown that sets it.
            entity.RequestDate = DateTime.Now;
            return Insert(entity);
        }

        public override bool Insert(AppRequests entity)
        {
            // Duplicates are matched on method, request type and any non-empty parameters, so a
            // queued request that differs only in a parameter left null or empty here still counts
            // as a duplicate and nothing is inserted.
            if (Find(entity.MethodPK, entity.RequestType, entity.RequestParam1, entity.RequestParam2).Count == 0)
            {
                return base.Insert(entity);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets GetDeviceData or GetSerialNumberConfig  to the queue.
        /// </summary>
        public bool SetAppRequest(int methodPk, int discType, string param1, string param2, bool singleton)
        {
            AppRequests appRequest = new AppRequests();
            appRequest.MethodPK = methodPk;
            appRequest.RequestType = discType;
            appRequest.RequestParam1 = param1;
            appRequest.RequestParam2 = param2;
            return this.Insert(appRequest, singleton);
        }

        /// <summary>
        /// Find out if the AppRequests queue is empty
        /// </summary>
        /// <param name="bMore">if the queue is empty, bMore = false, otherwise true</param>
        /// <returns>0 --> success, otherwise failed</returns>
        public int AnyMoreAppRequests(out bool bMore)
        {
            // Zero means the check completed and bMore holds the answer.
            int iRetValue = 0;
            bMore = false;
            try
            {
                NetTiersProvider ntp = ConnectionScope.Current.DataProvider;
                try
                {
                    string snString = "select PrimKey from AppRequests";
                    IDataReader retValues = ntp.ExecuteReader(CommandType.Text, snString);
                    // A single Read is enough, since only whether a row exists matters; the reader
                    // is closed only when the query succeeds.
                    bMore = retValues.Read();
                    retValues.Close();
                }
                catch (ArgumentException popExecx)
                {
                    StackTrace strCallerStack = new StackTrace(true);
                    NameValueCollection nvcExceptionParams = new NameValueCollection();
                    nvcExceptionParams.Add("caller stack:", strCallerStack.ToString());
                    ExceptionManagerWrapper.Publish(popExecx, nvcExceptionParams);
                    // Any ArgumentException is published with the caller stack and reported as
                    // 9999, leaving bMore false, so callers must check the return code before
                    // trusting bMore.
                    iRetValue = 9999;
                }
            }
            catch (ArgumentException popGetInstancex)
            {
                StackTrace strCallerStack = new StackTrace(true);
                NameValueCollection nvcExceptionParams = new NameValueCollection();
                nvcExceptionParams.Add("caller stack:", strCallerStack.ToString());
                ExceptionManagerWrapper.Publish(popGetInstancex, nvcExceptionParams);
                iRetValue = 9999;
            }
            return iRetValue;
        }
	} // end class
} // end namespace
