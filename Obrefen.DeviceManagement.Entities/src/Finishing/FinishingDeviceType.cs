namespace Obrefen.DeviceManagement.Entities.Finishing
{
    /// <summary>
    /// Numbering starts at 1, so a default zero matches no named device type, and Invalid is -1.
    /// </summary>
    public enum FinishingDeviceType
    {
        Invalid = -1,
        Other = 1,
        Unknown = 2,
        Stitcher = 3,
        Folder = 4,
        Binder = 5,
        Trimmer = 6,
        DieCutter = 7,
        Puncher = 8,
        Perforater = 9,
        Slitter = 10,
        SeparationCutter = 11,
        Imprinter = 12,
        Wrapper = 13,
        Bander = 14,
        MakeEnvelope = 15,
        Stacker = 16,
        SheetRotator = 17,
        Inserter = 18
    }
}
