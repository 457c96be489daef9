using System;
using System.Collections.Generic;

namespace MimeZo.Models
{
    /// <summary>
    /// Model for viewing and setting a stored device password; the group list starts empty so
    /// binding and filtering never hit null.
    /// </summary>
    public class ShowPasswords
    {
        public List<int> PolicyGroupsList { get; set; }
        public List<Printer> Printers { get; set; }
        public int Id { get; set; }
        public int policyId { get; set; }
        public string PrinterIPAddress { get; set; }
        public string PrinterModel { get; set; }
        public string DNSName { get; set; }
        public string PrinterSerialNumber { get; set; }
        public string PrinterMACAddress { get; set; }
        public string Password { get; set; }
        public string VerifyPassword { get; set; }
        public string UserName { get; set; }
        public DateTime LastEditDate { get; set; }

        public ShowPasswords()
        {
            PolicyGroupsList = new List<int>();
        }
    }
}
