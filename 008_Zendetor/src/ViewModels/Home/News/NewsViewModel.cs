using Zendetor.Core;
using Zendetor.Helper;
using Zendetor.Models.Rss.News;

namespace Zendetor.ViewModels.Home.News
{
    /// <summary>
    /// The news of the home screen: the first item of the news kept from the last time, after
    /// which the service is asked to refresh the kept news for the next time.
    /// </summary>
    public class NewsViewModel
    {
        private const string FILE = @"Rss.xml";
        private readonly NewsModel _item;

        public NewsViewModel()
        {
            System.IO.FileInfo file = DictionaryHelper.TempFile(FILE);
            _item = RssCore.FromCache(file);
            RssCore.FromService(file);
        }

        /// <summary>
        /// The news item shown, or null before any news has been fetched.
        /// </summary>
        public NewsModel Item
        {
            get { return _item; }
        }
    }
}
