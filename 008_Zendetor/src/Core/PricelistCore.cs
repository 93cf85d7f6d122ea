/*
 * Moves price lists from the remote service into the application by way of a file:
 * ImportFromService downloads a list and stores it, and ImportFromFile reads that file back once
 * and then deletes it.
 */
using System.IO;
using System.Linq;
using Framework;
using Gardano.Helper;
using Zendetor.Models.Pricelist;

namespace Zendetor.Core
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using Gardano.Helper;
    using Zendetor.Models.Pricelist;

    internal static class PricelistCore
    {
        static PricelistCore()
        {
        }
        /// <summary>
        /// Errors from the service or from the file write are swallowed, and null is returned in
        /// every case; a null or empty download leaves the file untouched. A null last reaches the
        /// service as 0.
        /// </summary>
        internal static ProductModelCollection ImportFromService(FileInfo file, int? last)
        {
            if (file == null)
                throw new ArgumentNullException(@"file");

            try
            {
                ProductModelCollection collection = RemoteCore.Pricelist(last);

                if (collection != null && collection.Any())
                    SerializerHelper.Serialize<ProductModelCollection>(file, collection);
            }
            catch
            {
            }

            return null;
        }
        internal static ProductModelCollection ImportFromFile(FileInfo file)
        {
            if (file == null)
                throw new ArgumentNullException(@"file");

            ProductModelCollection collection = new ProductModelCollection();

            try
            {
                // The file is deleted only after it has been read; if reading fails, the empty
                // collection is returned and the file is kept.
                collection = SerializerHelper.Deserialize<ProductModelCollection>(file);
                file.Delete();
            }
            catch
            {
            }

            return collection;
        }
    }
}
