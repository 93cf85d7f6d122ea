using System;

namespace Gardano.Diagnostics
{
    /// <summary>
    /// Measures wall-clock time from construction to Dispose and passes the elapsed time to the
    /// callback.
    /// </summary>
    public class RunningTimeSpan : IDisposable
    {
        /// <summary>
        /// Wyzwalacz przekazujący informację o czasie wykonania cyklu.
        /// </summary>
        public RunningTimeSpan()
        {
        }

        /// <summary>
        /// Wyzwalacz przekazujący informację o czasie wykonania cyklu.
        /// </summary>
        public RunningTimeSpan(Action<TimeSpan> disposable)
        {
            // A null callback keeps the no-op default, so Dispose never calls a null delegate.
            if (disposable != null)
                this.disposable = disposable;
        }

        private Action<TimeSpan> disposable
            = (_null => { });

        /// <summary>
        /// Timing starts when the object is created, because field initializers run before the
        /// constructor body.
        /// </summary>
        private DateTime start
            = DateTime.Now;

        /// <summary>
        /// Zwpluje wyzwalacz zdarzenia wywołania metod wywołań.
        /// </summary>
        public void Dispose()
        {
            // ceni czas wykonania funkcji
            TimeSpan time = (DateTime.Now - start);

            if (disposable != null)
                disposable(time);
        }
    }
}
