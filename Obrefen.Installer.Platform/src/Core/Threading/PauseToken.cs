/*
 * A read-only view of a PauseTokenSource's state, read live from the source, so changes made
 * through the source show up at once.
 */
namespace Obrefen.Installer.Platform.Core.Threading
{
    public class PauseToken
    {
        private PauseTokenSource _Source;

        /// <summary>
        /// A token made here has no source, so Paused and CanBePaused always report false.
        /// </summary>
        public PauseToken() { }

        internal PauseToken(PauseTokenSource Source)
        {
            this._Source = Source;
        }

        public bool Paused
        {
            get
            {
                return this._Source != null && this._Source.IsPaused;
            }
        }

        public bool CanBePaused
        {
            get
            {
                return this._Source != null && this._Source.CanBePaused;
            }
        }
    }
}
