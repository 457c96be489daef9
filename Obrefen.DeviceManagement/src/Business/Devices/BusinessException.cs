using System;

namespace Obrefen.DeviceManagement.Business.Devices
{
    /// <summary>
    /// A business rule that a request breaks (for example a device that is not set up for the
    /// request), as opposed to a failure of the data layer underneath.
    /// </summary>
    [Serializable]
    public class BusinessException : ApplicationException
    {
        public BusinessException(string message) : base(message) { }

        public BusinessException(string message, Exception inner) : base(message, inner) { }
    }
}
