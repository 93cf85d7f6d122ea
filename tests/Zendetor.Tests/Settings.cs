using System;
using Microsoft.Win32;

namespace Zendetor.Tests
{
    /// <summary>
    /// The program's settings in the registry (HKCU\Zendetor) cleared before and after a test.
    /// </summary>
    public sealed class Settings : IDisposable
    {
        public Settings()
        {
            Dispose();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Zendetor", false);
        }
    }
}
