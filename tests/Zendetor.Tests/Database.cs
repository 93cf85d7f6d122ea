using System;
using System.Globalization;
using System.IO;
using System.Runtime.Caching;
using System.Threading;

namespace Zendetor.Tests
{
    /// <summary>
    /// A fresh copy of the shipped dictionary database for one test, opened the way the program
    /// opens it (English UI, the "en" connection string); removed when disposed.
    /// </summary>
    public sealed class Database : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "zendetor-" + Guid.NewGuid().ToString("N"));

        public Database()
        {
            Directory.CreateDirectory(_directory);
            System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dictionary.sdf"), File);
            AppDomain.CurrentDomain.SetData("DataDirectory", _directory);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            MemoryCache.Default.Remove("table");
        }

        public string File
        {
            get { return Path.Combine(_directory, "Dictionary.sdf"); }
        }

        /// <summary>
        /// Forgets the dictionary read so far, as a change of the database file does.
        /// </summary>
        public void Reload()
        {
            MemoryCache.Default.Remove("table");
        }

        public void Dispose()
        {
            MemoryCache.Default.Remove("table");
            Directory.Delete(_directory, true);
        }
    }
}
