using MimeZo.Models;
using MimeZo.Repository.Interfaces;


namespace MimeZo.Repository
{
    /// <summary>
    /// Thin repository that forwards printer details to the IPrinterInfoDB data-access object.
    /// </summary>
    public class PrinterInfoDB : BaseDB
    {
        private IPrinterInfoDB printerInfoDB;

        public PrinterInfoDB()
        {
            this.printerInfoDB = this.GetDataAccessObject<IPrinterInfoDB>();
        }

        /// <summary>
        /// Passes the model straight through with no validation here.
        /// </summary>
        public void Save(PrinterInfo model)
        {
            this.printerInfoDB.Save(model);
        }
    }
}
