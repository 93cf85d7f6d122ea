/*
 * Keeps the latest news on disk: FromService saves the feed from the remote service to a file, and
 * FromCache reads that file and returns its first news item.
 */
using System.IO;
using System.Linq;
using Gardano.Helper;
using Zendetor.Helper;
using Zendetor.Models.Rss;
using Zendetor.Models.Rss.News;

namespace Zendetor.Core
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using Gardano.Helper;
    using Zendetor.Helper;
    using Zendetor.Models.Rss;
    using Zendetor.Models.Rss.News;

    internal static class RssCore
    {
        static RssCore()
        {
        }
        internal static NewsModel FromService(FileInfo file)
        {
            if (file == null)
                throw new ArgumentNullException(@"file");

            // Any failure is swallowed, and null is returned either way; the file is written only
            // when the service returns a feed.
            try
            {
                RssModel collection = RemoteCore.Rss();

                if (collection != null)
                    SerializerHelper.Serialize<RssModel>(file, collection);
            }
            catch
            {
            }
            return null;
        }
        internal static NewsModel FromCache(FileInfo file)
        {
            if (file == null)
                throw new ArgumentNullException(@"file");

            RssModel collection = new RssModel();

            try
            {
                // If reading fails, the empty RssModel stays, and its News decides the result as
                // below.
                collection = SerializerHelper.Deserialize<RssModel>(file);
            }
            catch
            {
            }

            // Returns the first news item, or null when the model or its News list is null or
            // empty.
            if (collection != null && collection.News != null)
                return collection.News.FirstOrDefault();

            return null;
        }
    }
}
