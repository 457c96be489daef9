namespace MimeZo.Models.Devices
{
    using System.Web;
    /// <summary>
    /// Pairs a computer's numeric identifier with its display name.
    /// </summary>
    public class Computer
    {
        public int ComputersID { get; set; }

        public string Name { get; set; }
    }

}
