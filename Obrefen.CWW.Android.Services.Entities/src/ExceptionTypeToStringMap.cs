using System.Collections.Generic;

namespace Obrefen.CWW.Android.Services.Entities
{
    public class ExceptionTypeToStringMap
    {
        /// <summary>
        /// Every ExceptionTypes value passed in needs an entry here. The indexer throws
        /// KeyNotFoundException for a missing key, so the fallback below only covers an entry whose
        /// message is null.
        /// </summary>
        private static readonly IDictionary<ExceptionTypes, string> mapping = new Dictionary
        <ExceptionTypes, string>
        {
            {ExceptionTypes.InternalServerError, "Internal Server Error."},
            {ExceptionTypes.InvalidUpgradeDeviceType, "Invalid Upgrade Device Type."},
            {ExceptionTypes.NoSuchMFDExists, "No Such MFD exists."},
            {ExceptionTypes.NoSuchSoftwarePackage, "No Such Software Package."},
            {ExceptionTypes.InvalidDeviceUpgradeStatus, "The device upgrade status sent is invalid for Report Upgrade Status."},
            {ExceptionTypes.InvalidChunkOffset, "Invalid Chunk Offset."},
            {ExceptionTypes.InvalidTypeOfUpgrade, "Invalid Type Of Upgrade."},
            {ExceptionTypes.MissingDataInCustomerDatabase, "Missing Data In Customer Database."}
        };

        public static string GetExceptionString(ExceptionTypes eType)
        {
            string retVal = mapping[eType];
            return retVal ?? "Internal Server Error";
        }
    }
}
