/*
 * Drives the catalog view model against a database opened per test by Database. Open focuses
 * groups down a path; the test then marks or edits rows and runs commands. Database.Reload is
 * called before a new DataCore reads back what was stored. Run blocks on asynchronous commands
 * such as SaveCommand until they finish. All tests share the xUnit collection "Program", so they
 * never run in parallel with other classes in it.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Gardano.Helper;
using Gardano.Windows.Input;
using Zendetor.Core;
using Zendetor.Models.Pricelist;
using Zendetor.ViewModels.Dictionary;
using Zendetor.ViewModels.Dictionary.Price;
using Zendetor.ViewModels.Dictionary.Product;
using Xunit;
using CatalogRow = Zendetor.ViewModels.Dictionary.Product.Product.ProductViewModel;

namespace Zendetor.Tests.Application
{
    [Collection("Program")]
    public class CatalogTests
    {
        /// <summary>
        /// This is the product that DataCoreTests names "Стекло прозрачное". It is a row of "Стекло
        /// 4 мм", and its stored selling price is 25.
        /// </summary>
        private static readonly Guid Clear = new Guid("00000002-00dd-0000-54af-1a4e219f781e");

        /// <summary>
        /// Focusing a group makes its subgroups the next level searched. Single throws if a name is
        /// missing or occurs twice at that level. Details, read afterwards, then hold the rows of
        /// the last focused group.
        /// </summary>
        private static CatalogViewModel Open(params string[] path)
        {
            var catalog = new CatalogViewModel();
            var groups = catalog.Groups;
            foreach (var name in path)
            {
                var group = groups.Single(g => g.Name == name);
                group.IsFocus = true;
                groups = group.Groups;
            }
            return catalog;
        }

        /// <summary>
        /// Subscribes before executing so that a quick completion is not missed, then waits at most
        /// 30 seconds and fails the test on timeout. A command that is not a RelayAsyncCommand
        /// throws InvalidCastException.
        /// </summary>
        private static void Run(ICommand command)
        {
            using (var done = new ManualResetEventSlim())
            {
                ((RelayAsyncCommand)command).ExecuteComplete += (sender, args) => done.Set();
                command.Execute(null);
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            }
        }

        [Fact]
        public void BrowsingShowsGroupsAndTheRowsOfEachKind()
        {
            using (new Database())
            {
                Assert.Equal(7, new CatalogViewModel().Groups.Count);
                // catalog.Groups still holds the top level after focusing, so the two subgroup
                // names of "Стекло" are compared after sorting.
                Assert.Equal(new[] { "Печать на стекле", "Стекло 4 мм" }, Open("Стекло").Groups.Single(g => g.Name == "Стекло").Groups.Select(g => g.Name).OrderBy(n => n));
                Assert.All(Open("Стекло", "Стекло 4 мм").Details.Cast<object>(), row => Assert.IsType<TextureViewModel>(row));
                Assert.All(Open("Фурнитура").Details.Cast<object>(), row => Assert.IsType<AccessoryViewModel>(row));
                Assert.All(Open("Услуги").Details.Cast<object>(), row => Assert.IsType<ServiceViewModel>(row));
                // Cast throws on any row that is not a ProfileViewModel, so this checks both the
                // kind and the count of four.
                Assert.Equal(4, Open("Профили", "TopTrackSimple").Details.Cast<ProfileViewModel>().Count());
            }
        }

        [Fact]
        public void MarkedPricesAreEditedTogetherAndSaved()
        {
            using (var database = new Database())
            {
                var catalog = Open("Стекло", "Стекло 4 мм");
                Assert.False(catalog.PriceCommand.CanExecute(null));
                var marked = catalog.Details.Cast<CatalogRow>().Take(2).ToArray();
                foreach (var row in marked)
                    row.IsOpen = true;

                // With two rows marked, the price command replaces Details with a single
                // PriceViewModel, and its price reaches both rows on save.
                catalog.PriceCommand.Execute(null);
                catalog.Details.Cast<PriceViewModel>().Single().PriceSelling = 99m;
                Run(catalog.SaveCommand);

                database.Reload();
                using (var core = new DataCore())
                    foreach (var row in marked)
                    {
                        var saved = core.ProductGet(row.Product);
                        Assert.Equal(99m, saved.PriceSelling);
                        // A saved price takes its row's DateVersion as DateUpdate; the validation
                        // test below shows that an older DateUpdate is a row error.
                        Assert.Equal(saved.DateVersion, saved.DateUpdate);
                    }
            }
        }

        [Fact]
        public void CancelShowsTheStoredPricesAgain()
        {
            using (new Database())
            {
                var catalog = Open("Стекло", "Стекло 4 мм");
                catalog.Details.Cast<CatalogRow>().Single(row => row.Product == Clear).PriceSelling = 44m;

                // Cancel drops the unsaved 44, so the row shows the stored 25 again.
                catalog.CancelCommand.Execute(null);

                Assert.Equal(25m, catalog.Details.Cast<CatalogRow>().Single(row => row.Product == Clear).PriceSelling);
            }
        }

        [Fact]
        public void ASellingPriceBelowPurchaseOrFromAnOlderPriceListIsReported()
        {
            using (new Database())
            {
                var row = CatalogRow.Raise(Clear);
                Assert.Equal(string.Empty, row["PriceSelling"]);

                // A selling price one below purchase is an error on the PriceSelling column.
                row.PriceSelling = row.PricePurchase - 1;
                Assert.NotEqual(string.Empty, row["PriceSelling"]);

                row.PriceSelling = row.PricePurchase + 1;
                // A DateUpdate older than DateVersion is no error of PriceSelling but of the whole
                // row, read through Error.
                row.DateUpdate = row.DateVersion - 1;
                Assert.Equal(string.Empty, row["PriceSelling"]);
                Assert.NotEqual(string.Empty, row.Error);
            }
        }

        [Fact]
        public void APrintAddedFromAnImageCanBeRemovedAgain()
        {
            using (var database = new Database())
            {
                // A 1600 by 1200 JPEG is written beside the database file as the print's source.
                string image = Path.Combine(Path.GetDirectoryName(database.File), "print.jpg");
                using (var bitmap = new Bitmap(1600, 1200))
                    bitmap.Save(image, ImageFormat.Jpeg);

                TextureCore.Add(image);
                database.Reload();

                var catalog = Open("Стекло", "Печать на стекле");
                var print = catalog.Details.Cast<TextureViewModel>().Single();
                string file = Gardano.Business.Product.TextureHelper.ParsePathTexture(print.Product);
                // The stored copy is 800 by 600, half of each side of the source. The test then
                // deletes it, and it asserts that a catalog with nothing marked cannot remove.
                using (var saved = Image.FromFile(file))
                    Assert.Equal(new Size(800, 600), saved.Size);
                File.Delete(file);

                Assert.False(Open("Стекло", "Стекло 4 мм").RemoveCommand.CanExecute(null));
                print.IsOpen = true;
                Assert.True(catalog.RemoveCommand.CanExecute(null));
                catalog.RemoveCommand.Execute(null);
                database.Reload();
                using (var core = new DataCore())
                    Assert.Null(core.ProductGet(print.Product));
            }
        }

        [Fact]
        public void AnImportedPriceListKeepsPricesEditedByHand()
        {
            using (var database = new Database())
            {
                // The price list is written beside the database file, and the import is checked to
                // delete it.
                var file = new FileInfo(Path.Combine(Path.GetDirectoryName(database.File), "Pricelist.xml"));
                const string other = "Z0001";
                using (var core = new DataCore())
                {
                    var edited = core.ProductGet(Clear);
                    edited.PriceSelling = 31m;
                    // The selling price is set to 31 by hand with DateUpdate 1. A list of version
                    // 2 then offers 40 for this code and 7 for the new code Z0001.
                    edited.DateUpdate = 1;
                    core.ProductModify(new[] { edited });
                    SerializerHelper.Serialize<ProductModelCollection>(file, new ProductModelCollection
                    {
                        new ProductModel { Code = edited.Code, PriceSRP = 40m, Pricelist = 2 },
                        new ProductModel { Code = other, PriceSRP = 7m, Pricelist = 2 }
                    });
                }
                database.Reload();

                using (var core = new DataCore())
                    core.PricelistImport(PricelistCore.ImportFromFile(new FileInfo(file.FullName)));
                database.Reload();

                Assert.False(File.Exists(file.FullName));
                using (var core = new DataCore())
                {
                    var edited = core.ProductGet(Clear);
                    // Traced: the hand price 31 stays while the suggested price takes the list's
                    // 40. Z0001 gets 7 as both selling and suggested price, and the stored list
                    // version becomes 2.
                    Assert.Equal(new decimal?[] { 31m, 40m }, new[] { edited.PriceSelling, edited.PriceSuggested });
                    var fresh = core.ProductGetArray().Single(p => p.Code == other);
                    Assert.Equal(new decimal?[] { 7m, 7m }, new[] { fresh.PriceSelling, fresh.PriceSuggested });
                    Assert.Equal(2, core.PricelistVersionGet());
                }
            }
        }
    }
}
