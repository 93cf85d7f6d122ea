/*
 * Builds paths under a per-application folder inside the system temp directory.
 */
using System.IO;
using Zendetor.Helper;

namespace Zendetor.Helper
{
    using System;
    using System.IO;

    internal static class DictionaryHelper
    {
        static DictionaryHelper()
        {
        }
        internal static DirectoryInfo TempPath()
        {
            // The folder is named after the app domain's FriendlyName and is created on the first
            // call if it is missing.
            string name = AppDomain.CurrentDomain.FriendlyName;

            string temp = Path.Combine(Path.GetTempPath(), name);
            DirectoryInfo directory = new DirectoryInfo(temp);

            if (!directory.Exists)
                directory.Create();

            return directory;
        }
        internal static FileInfo TempFile(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException(@"name");

            string temp = Path.Combine(TempPath().FullName, name);
            // Only the path is built; the file itself is neither created nor checked.
            return new FileInfo(temp);
        }
    }
}
