/*
 * Builds a Fiesta project and checks the outputs worked out from it: the cut list in Assembly, the
 * bill in the pricing products page, the price sheet, the shopping list, and saving and reopening
 * the project. Every test works in a fresh Database fixture, and LaidOut gives the same starting
 * project each time. The sizes and counts asserted below therefore follow from its default wall
 * with one added join and colour 2. Count sums the counts of all bill rows that share a name.
 */
using System;
using System.IO;
using System.Linq;
using Gardano.Core;
using Gardano.ViewModels.Designer.Pricing.Pricing;
using Gardano.ViewModels.Designer.Product;
using Zendetor.Core;
using Zendetor.Models.Configuration.Distributor;
using Xunit;
using LineDesigner = Gardano.ViewModels.Designer.Project.ProjectViewModel;
using Fiesta = Zendetor.ViewModels.Designer.Project.Board18.LineFiesta16.ProjectViewModel;
using Polo = Zendetor.ViewModels.Designer.Project.Frame10.LinePolo.ProjectViewModel;
using ZendetorPricing = Zendetor.ViewModels.Designer.Pricing.Pricing.ProjectViewModel;

namespace Zendetor.Tests.Designer
{
    /// <summary>
    /// The summary of a laid-out project of two bronze doors, the first divided by a join.
    /// </summary>
    [Collection("Program")]
    public class SummaryTests
    {
        /// <summary>
        /// Divides door 0's only panel with one join and picks colour 2 for the frame.
        /// </summary>
        private static Fiesta LaidOut()
        {
            var designer = new Fiesta();
            designer.Doors[0].Forms[0].IsSelected = true;
            designer.AppendCommand.Execute(null);
            designer.ColorCommand.Execute((short)2);
            return designer;
        }

        private static ProductViewModelCollection Pricing(LineDesigner designer)
        {
            // The pricing has exactly one products page; Single throws if there are none or more
            // than one.
            return designer.Pricing.Pages.OfType<ProductsViewModel>().Single().Products;
        }

        private static decimal Count(LineDesigner designer, string name)
        {
            return Pricing(designer).Where(product => product.Name == name).Sum(product => product.Count);
        }

        [Fact]
        public void TheCutListHasAProjectPageAndAPagePerDoor()
        {
            using (new Database())
            {
                var pages = LaidOut().Assembly.Pages;

                Assert.Equal(3, pages.Length);
                // Page 0 is the project page, with two simple tracks of 1600 each, and there is
                // one further page per door.
                Assert.Equal(new object[] { 1600L, 1600L }, pages[0].Elements.Where(e => e.Name.Contains("TrackSimple")).Select(e => e.Size));
                // Door 0 is split into two 793 by 1181 board panels with a 755 join between them.
                // Door 1 has one 793 by 2364 panel and two bottom carriages.
                Assert.Equal(new[] { "793 / 1181", "793 / 1181" }, pages[1].Elements.Where(e => e.Name == "ДСП белая").Select(e => e.Size.ToString()));
                Assert.Equal(755L, pages[1].Elements.Single(e => e.Name == "ProfileH25per16Simple").Size);
                Assert.Equal(new[] { "793 / 2364" }, pages[2].Elements.Where(e => e.Name == "ДСП белая").Select(e => e.Size.ToString()));
                Assert.Equal(2, pages[2].Elements.Single(e => e.Name == "BottomCarriageSimple18Board").Size);
            }
        }

        [Fact]
        public void TheBillPacksProfilesIntoStockAndCountsBoardAccessoriesAndServices()
        {
            using (new Database())
            {
                var designer = LaidOut();
                // Profiles are packed into stock bars: both 1600 tracks fit in one 3000 bar of the
                // bronze colour, while a 4000 wall needs a 6000 bar.
                Assert.Equal(1, Count(designer, "TopTrackSimple 3000 бронза"));
                // The bill holds 3.75 of board, two bottom carriages per door, one assembly and
                // one transport. No RAL row appears until the colour 1 | 8 << 8 is chosen.
                Assert.Equal(3.75m, Count(designer, "ДСП белая"));
                Assert.Equal(4, Count(designer, "BottomCarriageSimple18Board"));
                Assert.Equal(new[] { 1m, 1m }, new[] { Count(designer, "Assembly"), Count(designer, "Transport") });
                Assert.Equal(0, Count(designer, "RAL"));

                designer.Properties["Width"] = 4000L;
                Assert.Equal(1, Count(designer, "TopTrackSimple 6000 бронза"));
                designer.Properties["Color"] = (short)(1 | 8 << 8);
                Assert.Equal(1, Count(designer, "RAL"));
            }
        }

        [Fact]
        public void EachDoorHasTheFrameOfItsLineInTheCutListTheBillAndThePrice()
        {
            using (new Database())
            {
                var fiesta = LaidOut();
                // Every door page lists two Fiesta handles of 2364. Two of them fit in one 6000
                // bar, so the four handles need two bars.
                foreach (var page in fiesta.Assembly.Pages.Skip(1))
                    Assert.Equal(new object[] { 2364L, 2364L }, page.Elements.Where(e => e.Name == "HandleFiesta16").Select(e => e.Size));
                Assert.Equal(2, Count(fiesta, "HandleFiesta16 6000 бронза"));

                // Polo's door page lists its panel, two horizontal profiles of 771 and two handles
                // of 2368. The bill packs these into one 3000 bar for each profile and two 6000
                // handle bars, and those rows sell for 81 in all.
                var polo = new Polo();
                Assert.Equal(new[] { "ДСП белая 787 / 2324", "UpperHorizontalProfileSimple10 771", "LowerHorizontalProfileSimple10 771", "HandlePolo 2368", "HandlePolo 2368" },
                    polo.Assembly.Pages[1].Elements.Where(e => e.Name.Contains("Profile") || e.Name.StartsWith("Handle") || e.Name == "ДСП белая").Select(e => e.Name + " " + e.Size));
                Assert.Equal(new[] { 1m, 1m, 2m }, new[] { "UpperHorizontalProfileSimple10 3000 серебро", "LowerHorizontalProfileSimple10 3000 серебро", "HandlePolo 6000 серебро" }.Select(name => Count(polo, name)));
                Assert.Equal(81m, Pricing(polo).Where(p => p.Name.Contains("Horizontal") || p.Name.StartsWith("Handle")).Sum(p => p.Selling.Value * p.Count));
            }
        }

        [Fact]
        public void BlistersReplaceWholeSetsOfParts()
        {
            using (new Database())
            {
                var designer = LaidOut();
                // With blisters on, two blisters replace the bottom and guiding carriages of the
                // two doors.
                designer.UseBlister = true;
                designer.Properties["Count"] = 2;

                Assert.Equal(2, Count(designer, "BlisterBoard18"));
                Assert.Equal(0, Count(designer, "BottomCarriageSimple18Board"));
                Assert.Equal(0, Count(designer, "GuidingCarriageSimple18BoardLeft"));
            }
        }

        [Fact]
        public void ThePriceSheetSumsDiscountsAndKeepsAManualTotalUntilAProductChanges()
        {
            using (new Database())
            using (new Settings())
            {
                // The saved distributor appears on the pricing page, and a client name typed there
                // is stored on the Zendetor project model.
                ConfigCore.Distributor(new DistributorModel { Name = "Szafy Sp.", City = "Kraków" });
                var designer = LaidOut();
                var page = (ZendetorPricing)designer.Pricing.Pages[0];
                Assert.Equal("Szafy Sp.", page.Distributor.Name);
                page.Client.Name = "Anna";
                Assert.Equal("Anna", ((Zendetor.Models.Project.ProjectModel)(Gardano.Models.Project.ProjectModel)designer).Client.Name);

                // Without a discount or a manual total, the price is the sum of selling price
                // times count over the bill.
                decimal sum = Pricing(designer).Sum(product => product.Selling.Value * product.Count);
                Assert.Equal(sum, designer.Price);
                decimal? raised = null;
                designer.PropertyChanged += (sender, args) => { if (args.PropertyName == "Price") raised = designer.Price; };
                // Changing the width raises Price with the new bill's sum, not the old one.
                designer.Properties["Width"] = 2000L;
                Assert.NotEqual(sum, raised);
                sum = Pricing(designer).Sum(product => product.Selling.Value * product.Count);
                Assert.Equal(sum, raised);
                // A 10 percent discount multiplies the sum by 0.9.
                designer.Discount = 10;
                Assert.Equal(sum * 0.9m, designer.Price);

                // A manual total clears the discount and is kept until a bill row's count changes;
                // the price is then worked out again.
                designer.Price = 200;
                Assert.Null(designer.Discount);
                Assert.Equal(200, designer.Price);
                Pricing(designer).First().Count += 1;
                Assert.NotEqual(200, designer.Price);
            }
        }

        [Fact]
        public void TheShoppingListGivesCodesCountsAndPurchasePrices()
        {
            using (new Database())
            {
                var shopping = LaidOut().Shopping;
                // The shopping list notifies changes, has a single page and gives every product a
                // code. The board's row shows 3.75 bought at 8.4.
                Assert.IsAssignableFrom<System.ComponentModel.INotifyPropertyChanged>(shopping);
                var list = shopping.Pages.Single().Products;
                var board = list.Single(product => product.Code == "Z0002");

                Assert.Equal(3.75m, board.Count);
                Assert.Equal(8.4m, board.Purchase);
                Assert.All(list, product => Assert.False(string.IsNullOrEmpty(product.Code)));
            }
        }

        [Fact]
        public void ASavedProjectOpensAgainAsItWas()
        {
            using (var database = new Database())
            {
                var designer = LaidOut();
                designer.Properties["Width"] = 1700L;
                designer.Additional = "uchwyt czarny";
                ((ZendetorPricing)designer.Pricing.Pages[0]).Client.Name = "Anna";
                // The file lies in the Database fixture's directory, so it is deleted along with
                // that directory.
                string file = Path.Combine(Path.GetDirectoryName(database.File), "project.sbdrzwi");

                // The reopened project must keep the width, height, count and colour options, the
                // panel counts, the join position, each panel's product, the additional text and
                // the client name.
                SaveCore.Save(file, designer);
                var opened = (Fiesta)SaveCore.Open(file);

                Assert.Equal(new object[] { 1700L, 2400L, 2, (short)2 }, new[] { "Width", "Height", "Count", "Color" }.Select(name => opened.Properties[name]));
                Assert.Equal(new[] { 2, 1 }, opened.Doors.Select(door => door.Forms.Count));
                Assert.Equal(designer.Doors[0].Profiles[0].Section, opened.Doors[0].Profiles[0].Section);
                Assert.Equal(designer.Forms.Select(form => form.Product), opened.Forms.Select(form => form.Product));
                var model = (Zendetor.Models.Project.ProjectModel)(Gardano.Models.Project.ProjectModel)opened;
                Assert.Equal(new[] { "uchwyt czarny", "Anna" }, new[] { model.Additional, model.Client.Name });
            }
        }
    }
}
