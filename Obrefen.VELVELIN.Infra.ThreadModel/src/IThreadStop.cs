namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Gentle stop lets work wind down; hard stop ends threads at once.
    /// </summary>
    public interface IThreadStop
    {
        void StopGently();
        void StopHard();
    }
}
