using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Gardano.Windows.Input
{
    /// <summary>
    /// Shows the wait cursor while it lives: <c>using (new WaitCursor()) { ... }</c>.
    /// </summary>
    public sealed class WaitCursor : IDisposable
    {
        private readonly bool _shown;

        public WaitCursor()
        {
            _shown = TryOverride(true);
        }

        public void Dispose()
        {
            if (_shown)
                TryOverride(false);
        }

        /// <summary>
        /// Without WPF (the tests under Mono) or away from the UI thread there is no cursor to set.
        /// </summary>
        private static bool TryOverride(bool wait)
        {
            try
            {
                Override(wait);
                return true;
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Override(bool wait)
        {
            Mouse.OverrideCursor = wait ? Cursors.Wait : null;
        }
    }
}
