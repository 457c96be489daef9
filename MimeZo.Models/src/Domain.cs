namespace MimeZo.Models
{
    /// <summary>
    /// Domain entry returned by the InCommon authority, with an id and a name.
    /// </summary>
    public class Domain
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
