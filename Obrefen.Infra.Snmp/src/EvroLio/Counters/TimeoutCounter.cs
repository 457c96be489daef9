using System;
using System.Collections.Generic;
using Obrefen.Infra;

namespace EvroLio.Counters
{
    public class TimeoutCounter
    {
        public event IncrementTimeoutCount incrementTimeoutCountEvent;

        public void RegisterForIncrementTimeoutCountEvent(IncrementTimeoutCount incrementTimeoutCountMethod)
        {
            if (incrementTimeoutCountMethod != null)
                incrementTimeoutCountEvent += incrementTimeoutCountMethod;
        }

        public void UnRegisterForIncrementTimeoutCountEvent(IncrementTimeoutCount incrementTimeoutCountMethod)
        {
            if (incrementTimeoutCountMethod != null)
                incrementTimeoutCountEvent -= incrementTimeoutCountMethod;
        }

        /// <summary>
        /// Raises the event once for each device key that is absent from repliedAddresses and whose
        /// OperationStatus is not OperationCompleted. With no subscribers nothing is checked.
        /// </summary>
        public void IncrementTimeoutCount(List<string> repliedAddresses, IDeviceCollection devCollUsedBySock)
        {
            if (incrementTimeoutCountEvent != null)
			{
				foreach (string address in devCollUsedBySock.Keys)
					if ((!repliedAddresses.Contains(address)) && (devCollUsedBySock[address].OperationStatus != Obrefen.Infra.Snmp.OPERATION_STATUS.OperationCompleted))
						incrementTimeoutCountEvent(address);
			}
        }
    }
}
