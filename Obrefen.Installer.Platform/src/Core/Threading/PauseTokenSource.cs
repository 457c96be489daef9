/*
 * Owns the pause flag that its PauseToken reads. Callers keep the source to Pause or Unpause and
 * hand Token to code that only checks the state.
 */
namespace Obrefen.Installer.Platform.Core.Threading
{
    public class PauseTokenSource
    {
        private bool _IsPaused;
        private bool _CanBePaused = true;
        public PauseToken Token;

        public PauseTokenSource()
        {
            this.Token = new PauseToken(this);
        }

        public PauseTokenSource(bool Paused, bool CanBePaused)
        {
            this.Token = new PauseToken(this);
            this._IsPaused = Paused;
            // This goes through the setter after _IsPaused is set, so Paused true with CanBePaused
            // false ends unpaused.
            this.CanBePaused = CanBePaused;
        }

        public void Pause()
        {
            this._IsPaused = true;
        }

        public void Unpause()
        {
            this._IsPaused = false;
        }

        public bool IsPaused
        {
            get
            {
                return this._IsPaused;
            }
        }

        public bool CanBePaused
        {
            get
            {
                return this._CanBePaused;
            }

            set
            {
                // Turning pausing off clears an active pause, and Pause itself does not consult
                // this flag.
                if (!value && this._IsPaused)
                    this.Unpause();
                this._CanBePaused = value;
            }
        }
    }
}
