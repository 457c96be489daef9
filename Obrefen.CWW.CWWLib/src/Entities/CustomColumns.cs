namespace Obrefen.CWW.CWWLib.Entities
{
    public class CustomColumns
    {
        /// <summary>
        /// A key shown only by its name here.
        /// </summary>
        public int CCId { get; set; }        
        public bool FilterEnabled { get; set; }
        public bool EnforceUniqness { get; set; }
        public bool enabled { get; set; }
    }
}
