namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Network port settings; Protocols carries the IP protocol numbers the firewall expects.
    /// </summary>
    public class Port
    {
        public enum Protocols
        {
            TCP = 6,
            UDP = 17,
            ANY = 256
        }
    }
}
