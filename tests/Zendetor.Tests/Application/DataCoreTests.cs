/*
 * Checks the dictionary lookups of the DataCore reached through Gardano.Core.DataCore.Current:
 * root colours, product names, products and group joins. A second Database scope repeats one name
 * lookup under the German culture.
 */
using System;
using System.Linq;
using Zendetor.Core;
using Xunit;

namespace Zendetor.Tests.Application
{
    [Collection("Program")]
    public class DataCoreTests
    {
        [Fact]
        public void TheDesignerLooksUpTheDictionary()
        {
            using (new Database())
            using (var core = (DataCore)Gardano.Core.DataCore.Current)
            {
                Assert.Equal(6, core.ColorGetArray().Count(c => c.Parent == null));
                Assert.Equal("Стекло прозрачное", core.NameGet(new Guid("00000002-00dd-0000-54af-1a4e219f781e")));
                // An unknown id gives an empty name from NameGet but null from ProductGet.
                Assert.Equal(string.Empty, core.NameGet(Guid.NewGuid()));
                Assert.Null(core.ProductGet(Guid.NewGuid()));
                Assert.Equal(7, core.GroupJoinGetArray().Count);
            }

            // A language with no connection string of its own reads the English one.
            using (var database = new Database())
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de");
                using (var core = new DataCore())
                    Assert.Equal("Стекло прозрачное", core.NameGet(new Guid("00000002-00dd-0000-54af-1a4e219f781e")));
                // The thread culture is set to "en" again for the tests that follow on this
                // thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en");
            }
        }
    }
}
