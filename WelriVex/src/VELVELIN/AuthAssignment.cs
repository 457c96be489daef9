namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Device-interface authentication assignment as the Obrefen secure access control compares it
    /// with the authentication control's drop-down value (1 to 7 there).
    /// </summary>
    public enum authAssignment
    {
        AA_NODevicesAuth = 0 // name from the web pages; number not among the files
    }
}
