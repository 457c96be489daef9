using System;
using System.Collections;
using Obrefen.CWW.Discovery;
using CaldaNex.Utilities;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Runs each bit of a device-info request as its own asynchronous call and merges the results
    /// into the caller's table.
    /// </summary>
    public class CXrxDeviceInfoThreaded
    {
        public const int DEFAULT_THREADING_THRESHOLD = 1;
        private int threadingThreshold = DEFAULT_THREADING_THRESHOLD;
        private CXrxDeviceInfo devInfo = null;
        private GlobalSettings GS;
        private Hashtable m_ht; //used by wrapper functions to store a thread's result set

        public CXrxDeviceInfoThreaded(GlobalSettings GS)
        {
            this.GS = GS;

            devInfo = Common.getDeviceInfo(GS);
        }

        public int ThreadingThreshold
        {
            get { return threadingThreshold; }
            set { threadingThreshold = value; }
        }
        public void GetDeviceInfo(ref Hashtable ht, long ops)
        {
            m_ht = ht;

            //split ops number into array of operation numbers
            long[] opArray = parseOps(ops);

            // With the default threshold of 1, a single operation runs synchronously on the shared
            // instance, and two or more are split across threads.
            if (opArray.Length > threadingThreshold)
            {
                IAsyncResult[] asyncCalls = new IAsyncResult[opArray.Length];

                SingleOpDelegate singleOpDelegate = new SingleOpDelegate(PerformSingleDeviceInfoOp);

                //Perform each discovery operation in a separate thread
                for (int i = 0; i < opArray.Length; i++)
                {
                    // The delegate runs on the thread pool. EndInvoke is called after all calls
                    // finish, so an exception thrown inside a call is rethrown here.
                    asyncCalls[i] = singleOpDelegate.BeginInvoke(opArray[i], null, null);
                }

                //Wait for all threads to finish
                foreach (IAsyncResult singleOpAsyncCall in asyncCalls)
                    singleOpAsyncCall.AsyncWaitHandle.WaitOne();

                foreach (IAsyncResult singleOpAsyncCall in asyncCalls)
                    singleOpDelegate.EndInvoke(singleOpAsyncCall);
            }
            else
                devInfo.GetDeviceInfo(ref ht, ops);
        }

        delegate void SingleOpDelegate(long op);

        private void PerformSingleDeviceInfoOp(long op)
        {
            // Each thread works on a copy of the lists so it does not write to the shared table
            // without holding the lock.
            Hashtable threadHashtable = CopyDevInfoHash(m_ht);

            CXrxDeviceInfo tempDevInfo = Common.getDeviceInfo(GS);
            // Each thread uses its own CXrxDeviceInfo instance and cleans it up itself.
            tempDevInfo.GetDeviceInfo(ref threadHashtable, op);
            tempDevInfo.Cleanup();
            //share results with other threads
            try
            {
                // Merging happens under the shared table's lock because several threads finish at
                // the same time.
                lock (m_ht.SyncRoot)
                {
                    //for each dev info type
                    IDictionaryEnumerator enumerator = threadHashtable.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        int key = (int)enumerator.Key;
                        //will only be set if op is known by CXrxDeviceInfo.GetDeviceInfo
                        if (m_ht.Contains(key))
                        {
                            ArrayList newItems = (ArrayList)enumerator.Value;
                            ArrayList items = (ArrayList)m_ht[key];
                            //copy over any subclasses of this Device Info type
                            foreach (object info in newItems)
                            {
                                // An entry is skipped when the list already holds an object of the
                                // same exact type. This also drops items the copy already shared
                                // with the original list.
                                if (!ArrayListHasType(items, info.GetType()))
                                    items.Add(info);
                            }
                        }
                    }
                }
            }//end lock
           
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logWarning(e.Message);
                }
                catch (NotSupportedException e)
                {
                      ErrorLog.getInstance().logWarning(e.Message);
                }
                catch (ArgumentException e)
                {
                   ErrorLog.getInstance().logWarning(e.Message);
                }
        }

        private bool ArrayListHasType(ArrayList al, System.Type t)
        {
            bool hasType = false;

            foreach (object o in al)
                if (o.GetType() == t)
                {
                    hasType = true;
                    break;
                }

            return hasType;
        }

        private Hashtable CopyDevInfoHash(Hashtable origHT)
        {
            Hashtable ht = new Hashtable();
            lock (origHT.SyncRoot)
            {
                IDictionaryEnumerator enumer = origHT.GetEnumerator();
                while (enumer.MoveNext())
                {
                    // Only the list is cloned. The objects inside it are still shared with the
                    // original table.
                    ArrayList aList = (ArrayList)((ArrayList)enumer.Value).Clone();
                    ht.Add(enumer.Key, aList);
                }
            }
            return ht;
        }

        public void Cleanup()
        {
            if (devInfo != null)
                devInfo.Cleanup();
        }

        private long[] parseOps(long ops)
        {
            ArrayList opList = new ArrayList();

            long op = 0x1;
            for (int i = 0; i < 64; i++)
            {
                // Splits the mask into single-bit values, for example 0x5 becomes [0x1, 0x4]. Bit
                // 63 gives a negative long, fails the > 0 test, and is never included.
                if ((op & ops) > 0) opList.Add(op);
                op <<= 1;
            }

            long[] opArray = new long[opList.Count];

            opList.CopyTo(opArray);

            return opArray;
        }
    }
}
