using System.Collections.Generic;
namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Receives batches of produced items and reports when it has finished.
    /// </summary>
    public interface IConsumer<T>
    {
        void ConsumeData(ICollection<T> data);
        bool DoneConsuming
        {
            get;
        }
    }
}
