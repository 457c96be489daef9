using System.Net.Sockets;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// A ThreadWorker that carries a single input value set at construction.
    /// </summary>
    public abstract class InputThreadWorker<T> : ThreadWorker
    {
        private T _inputParam;
        public T InputParam
        {
            get { return _inputParam; }
            set { _inputParam = value; }

        }
        public InputThreadWorker(T inputParam)
        {
            _inputParam = inputParam;
        }
    }
}
