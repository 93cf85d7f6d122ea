/*
 * Decodes product GUIDs whose byte fields carry a product header, a form or accessory code and a
 * preselected glass code, and maps them to units, unit labels and texture file paths. Every parser
 * starts with ParseProduct, which reads the first four bytes. The more specific parsers refuse a
 * GUID whose header is not the expected product before reading later bytes. Each field is matched
 * by scanning the target enum's values, so a code with no member throws or yields null.
 * TextureHelper adds fixed texture group GUIDs per form and builds a per-GUID path under the
 * executable's folder.
 */
using System;
using Gardano.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using Gardano.Models;

namespace Gardano.Business.Product
{
    /// <summary> Aide pour les types des produits.
    /// <para>Prefix du groupe texture : 00000002-0001-0000-0000-000000000000 </para>
    /// <para>Exemple Groupe : 00000002-0099-0000-d87d-c0495e13c7bf </para>
    /// <para>            Prefix : 00000002-\__ </para>
    /// <para>      Product (Type) : 00000002-00xx\__ </para>
    /// <para>    Number of groups : 00000002-xx99 </para>
    /// <para> </para>
    /// <para>Exemple Texture : 00000002-0001-0201-0000-000000000000 </para>
    /// <para>            Prefix : 00000002-\__ </para>
    /// <para>      Product (Type) : 00000002-00xx\__ </para>
    /// <para>   Preselection Form : 00000002-00__-02xx </para>
    /// <list type="number">
    ///   <item>
    ///   <term>AAA</term>
    ///   <description>Type de produit</description> 
    ///   </item>
    ///   <item>
    ///   <term>BBB</term>
    ///   <description>Type de groupe</description> 
    ///   </item>
    ///   <item>
    ///   <term>CCCC</term>
    ///   <description>Forme (Plate, Verre, Verre 45)</description> 
    ///   </item>
    ///   <item>
    ///   <term>DD</term>
    ///   <description>Verre preselectionner</description> 
    ///   </item>
    ///   <item>
    ///   <term></term>
    ///   <description>Résérvé</description> 
    ///   </item>
    ///   <item>
    ///   <term></term>
    ///   <description>Résérvé</description> 
    ///   </item>
    ///   <item>
    ///   <term></term>
    ///   <description>Résérvé</description> 
    ///   </item>
    ///   <item>
    ///   <term></term>
    ///   <description>Résérvé</description> 
    ///   </item>
    /// </list>
    /// </summary>
    public static class ProductHelper
    {
        /// <summary>
        /// Reads the header as the Int32 at byte offset 0 of ToByteArray. On a little-endian
        /// platform that is the first group of the string form, so 00000002-0099-... gives 2, and
        /// that value must equal the integer value of a Product member.
        /// </summary>
        public static Models.Product ParseProduct(this Guid guid)
        {
            // The empty GUID is rejected as if it were null, before any byte is read.
            if (guid == Guid.Empty)
                throw new ArgumentNullException("guid");

            // AAA___ (000000000000)

            var headers = BitConverter.ToInt32(guid.ToByteArray(), 0x0);

            foreach (Models.Product product in Enum.GetValues(typeof(Models.Product)))
            {
                var code = Convert.ToInt32(product);
                if (headers == code)
                    return product;
            }
            // Reached when the header matches no Product value; TryParseUnity and the TryParse
            // methods let this exception through.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Picks the unit from the product type and, for textures and profiles, from the source
        /// string, compared case-sensitively: "Assembly" gives the assembly unit, "Pricing" the
        /// pricing unit, anything else null. Services ignore the source. ParseProduct still throws
        /// for an empty or unknown header, so null comes only from other sources, unlisted product
        /// types or unlisted accessories.
        /// </summary>
        public static Unit? TryParseUnity(Guid product, string source = "Assembly")
        {
            var assembly = "Assembly".Equals(source);
            var pricing = "Pricing".Equals(source);

            switch (ParseProduct(product))
            {
                case Models.Product.Texture:
                    if (assembly)
                        return Unit.Size;

                    return (pricing) ? Unit.SquareMeters : (Unit?)null;

                case Models.Product.Profile:
                    if (assembly)
                        return Unit.Millimeters;

                    return (pricing) ? Unit.Quantity : (Unit?)null;

                case Models.Product.Service:
                    return Unit.Service;

                case Models.Product.Accessory:
                    // Re-reads bytes 4 and 5 as the accessory code; a code that matches no
                    // Accessory member throws here rather than returning null.
                    var accessory = ParseAccessory(product);
                    switch (accessory)
                    {
                        case Accessory.Brush:
                        case Accessory.Seal:
                            return Unit.CurrentMeters;

                        case Accessory.Invalid:
                        case Accessory.Bumper:
                        case Accessory.Carriage:
                        case Accessory.Hinge:
                        case Accessory.Latch:
                        case Accessory.Pad:
                        case Accessory.Positioner:
                        case Accessory.Screw:
                        case Accessory.Set:
                        case Accessory.SoftClose:
                        case Accessory.Stoper:
                            return Unit.Quantity;
                    }
                    // An Accessory member not listed above falls through to the final null.
                    break;
            }

            return null;
        }

        /// <summary>
        /// Turns the unit from TryParseUnity into its short resource label. It returns null when no
        /// unit was found or the unit has no case below; exceptions from TryParseUnity pass
        /// through.
        /// </summary>
        public static string TryParseUnityName(Guid product, string source = "Assembly")
        {
            var unity = TryParseUnity(product, source);
            if (unity.HasValue)
            {
                switch (unity.Value)
                {
                    case Unit.CurrentMeters:
                        return UnitResource.ShortCurrentMeters;
                    case Unit.Millimeters:
                        return UnitResource.ShortMillimeters;
                    case Unit.Quantity:
                        return UnitResource.ShortQuantity;
                    case Unit.Service:
                        return UnitResource.ShortService;
                    case Unit.Size:
                        return UnitResource.ShortSize;
                    case Unit.SquareMeters:
                        return UnitResource.ShortSquareMeters;
                }
            }

            return null;
        }

        /// <summary> Decode Groupe de texture en modèle de produit </summary>
        public static Form ParseForm(Guid guid)
        {
            var product = ParseProduct(guid);
            if (product != Models.Product.Texture)
                throw new InvalidOperationException();

            // Bytes 4 and 5 are the second group of the string form on a little-endian platform;
            // for Default.Plate12 that is 0x0099, which must equal a Form value or the method
            // throws.
            var form = BitConverter.ToInt16(guid.ToByteArray(), 0x4);
            foreach (Form model in Enum.GetValues(typeof(Form)))
            {
                var code = Convert.ToInt16(model);
                if (form == code)
                    return model;
            }

            throw new InvalidOperationException();
        }

        /// <summary> Decode Groupe de texture en modèle de produit </summary>
        public static Glass ParseFormGlass(Guid guid)
        {
            var product = ParseProduct(guid);
            if (product != Models.Product.Texture)
                throw new InvalidOperationException();

            // The glass code sits in bytes 6 and 7, the third group of the string form; for
            // 00000002-0001-0201-... that is 0x0201, i.e. 513.
            var glass = BitConverter.ToInt16(guid.ToByteArray(), 0x6);
            foreach (Glass model in Enum.GetValues(typeof(Glass)))
            {
                var code = Convert.ToInt16(model);
                if (glass == code)
                    return model;
            }

            throw new InvalidOperationException();
        }

        /// <summary> Decode Groupe de texture en modèle de produit </summary>
        public static Glass? TryParseFormGlass(Guid guid)
        {
            // Unlike ParseFormGlass, a non-texture product or an unknown glass code gives null,
            // but an empty or unrecognised header still throws from ParseProduct.
            var product = ParseProduct(guid);
            if (product != Models.Product.Texture)
                return null;

            var glass = BitConverter.ToInt16(guid.ToByteArray(), 0x6);
            foreach (Glass model in Enum.GetValues(typeof(Glass)))
            {
                var code = Convert.ToInt16(model);
                if (glass == code)
                    return model;
            }

            return null;
        }

        /// <summary> Decode Groupe d'accessoire en modèle de produit </summary>
        public static Accessory ParseAccessory(Guid guid)
        {
            var product = ParseProduct(guid);
            if (product != Models.Product.Accessory)
                throw new InvalidOperationException();

            // Accessories use the same bytes 4 and 5 as the texture form, so that position means
            // different things depending on the header.
            var accessory = BitConverter.ToInt16(guid.ToByteArray(), 0x4);
            foreach (Accessory model in Enum.GetValues(typeof(Accessory)))
            {
                var code = Convert.ToInt16(model);
                if (accessory == code)
                    return model;
            }

            throw new InvalidOperationException();
        }

        public static class Default
        {
            /// <summary> Assemblage Plate 12mm Transparent (0000_0000), Miroir (0000_0870) </summary>
            public static Guid Plate12 { get { return new Guid("00000002-0099-0000-d87d-c0495e13c7bf"); } }
        }
    }

    public static class TextureHelper
    {
        private static readonly string PATH = System.IO.Path.Combine("Content", "Texture");

        /// <summary>
        /// Returns the assembly folder, then Content, Texture and the GUID in its default lowercase
        /// hyphenated form. A non-texture GUID raises ApplicationException; an empty or unknown
        /// header raises from ParseProduct instead.
        /// </summary>
        public static string ParsePathTexture(Guid guid)
        {
            var info = new System.IO.FileInfo(Assembly.GetExecutingAssembly().Location);
            if (ProductHelper.ParseProduct(guid) == Models.Product.Texture)
            {
                return System.IO.Path.Combine(info.Directory.FullName, PATH, guid.ToString());
            }
            else
                throw new ApplicationException();
        }

        internal static class Group
        {
            /// <summary> 00000002-00EE-0501-0000-000000000000 </summary>
            public static Guid Plate { get { return new Guid("00000002-00EE-0501-0000-000000000000"); } }

            /// <summary> 00000002-XXXX-0303-0000-000000000000 </summary>
            public static Guid Glass { get { return new Guid("00000002-00DD-0303-0000-000000000000"); } }

            /// <summary> 00000002-XXXX-0205-0000-000000000000 </summary>
            public static Guid Glass45 { get { return new Guid("00000002-00BB-0205-0000-000000000000"); } }
        }

        /// <summary>
        /// Maps a form to its fixed group GUID; any other Form value gives Guid.Empty, which
        /// ParseProduct would reject.
        /// </summary>
        public static Guid TextureGroup(Form form)
        {
            switch (form)
            {
                case Form.Plate: return Group.Plate;
                case Form.Glass: return Group.Glass;
                case Form.Glass45: return Group.Glass45;
                default: return System.Guid.Empty;
            }
        }
    }
}
