/*
 * Checks the product helper, which reads a product kind, a panel form, a glass type, an accessory
 * and a unit name out of a catalogue GUID. It also checks the colour helper, which splits a colour
 * code into its kind and its colour. Parse methods throw on a GUID they do not recognise, while
 * TryParse methods return null.
 */
using System;
using Gardano.Business.Color;
using Gardano.Business.Product;
using Gardano.Models;
using Xunit;

namespace Zendetor.Tests.Designer
{
    /// <summary>
    /// Uses only static helpers, so no database or settings fixture is opened.
    /// </summary>
    public class ProductHelperTests
    {
        [Fact]
        public void ACatalogueGuidCarriesProductFormAndAccessory()
        {
            // The default Plate12 id reads back as both a texture product and the Plate12 form, so
            // one GUID carries both facts.
            Assert.Equal(Product.Texture, ProductHelper.Default.Plate12.ParseProduct());
            Assert.Equal(Form.Plate12, ProductHelper.ParseForm(ProductHelper.Default.Plate12));
            Assert.Equal(Glass.Print, ProductHelper.ParseFormGlass(new Guid("00000002-00dd-0001-0000-000000000000")));
            Assert.Equal(Accessory.Brush, ProductHelper.ParseAccessory(new Guid("00000001-0006-0000-0000-000000000000")));
            Assert.Equal("м.п.", ProductHelper.TryParseUnityName(new Guid("00000001-0006-0000-0000-000000000000")));
            Assert.Null(ProductHelper.TryParseFormGlass(new Guid("00000003-0000-0000-0000-000000000001")));
        }

        [Fact]
        public void AnUnknownOrMismatchedGuidIsRefused()
        {
            // An empty GUID gives ArgumentNullException. An unknown GUID, or an accessory or
            // unknown form passed to ParseForm, gives InvalidOperationException.
            Assert.Throws<ArgumentNullException>(() => Guid.Empty.ParseProduct());
            Assert.Throws<InvalidOperationException>(() => new Guid("00000009-0000-0000-0000-000000000000").ParseProduct());
            Assert.Throws<InvalidOperationException>(() => ProductHelper.ParseForm(new Guid("00000001-0006-0000-0000-000000000000")));
            Assert.Throws<InvalidOperationException>(() => ProductHelper.ParseForm(new Guid("00000002-0042-0000-0000-000000000000")));
        }

        [Fact]
        public void TheHighByteOfAColourCodeTellsRalFromWood()
        {
            // The high byte picks the kind: a bare colour such as Silver is Anode, and RAL or Wood
            // shifted into the high byte gives those kinds. A byte such as 250 widens with a zero
            // high byte and so is Anode. Parse returns the low byte, Gold here.
            Assert.Equal(ColorHelper.Type.Anode, ColorHelper.RalOrWood((short)ColorHelper.Silver));
            Assert.Equal(ColorHelper.Type.RAL, ColorHelper.RalOrWood((short)(ColorHelper.RAL << 8 | ColorHelper.Gold)));
            Assert.Equal(ColorHelper.Type.Wood, ColorHelper.RalOrWood((short)(ColorHelper.Wood << 8)));
            Assert.Equal(ColorHelper.Type.Anode, ColorHelper.RalOrWood((byte)250));
            Assert.Equal(ColorHelper.Gold, ColorHelper.Parse((short)(ColorHelper.RAL << 8 | ColorHelper.Gold)));
        }
    }
}
