namespace Obrefen.DeviceManagement.Entities.Messaging
{
    #region Enumerations

    /// <summary>
    /// Holder for two enum sets whose numbers differ for the same targets.
    /// </summary>
    public class MessageType
    {
        public MessageType() { }

        /// <summary>
        /// Unknown is -1; AllPrinters is 0, so a default value means AllPrinters, not Unknown.
        /// </summary>
        public enum MobilePrint
        {
            Unknown = -1,
            AllPrinters = 0,
            Printer = 1,
            AllUsers = 2,
            Printers = 3,
            SMTP = 4,
            IncomingMail = 5,
            MobilePrintGlobal = 6
        }

        /// <summary>
        /// Starts at 1 and skips 2; AllPrinters here is 4, not the MobilePrint value.
        /// </summary>
        public enum XDM
        {
            Printer = 1,
            PrinterList = 3,
            AllPrinters = 4,
            User = 5,
            UserList = 6,
            AllUsers = 7,
            OutgoingMailServer = 8,
            IncomingMailServer = 9,
            MobilePrintAdminSettings = 10
        }
    }
    #endregion
}
