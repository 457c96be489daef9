namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Creates manager workers for given data; settings are subclass-specific.
    /// </summary>
    public abstract class ThreadManagerWorkerFactory<T>
    {
        public abstract ThreadManagerWorker<T> CreateWorker(T data);
        public abstract void SetAdditionalSettings(object settings);
    }
}
