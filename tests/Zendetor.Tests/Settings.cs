using System;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace Zendetor.Tests
{
    /// <summary>
    /// The program's settings in the registry (HKCU\Zendetor) cleared before and after a test,
    /// which runs in the program's default language (English).
    /// </summary>
    public sealed class Settings : IDisposable
    {
        public Settings()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Dispose();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree("Zendetor", false);
        }
    }
}
