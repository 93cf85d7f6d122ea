/*
 * Holds fixed Guid identifiers grouped into nested classes by kind, for use inside this assembly.
 * Every getter parses its literal again on each read, so no instance is shared between callers.
 * Within each nested class all literals share the same leading block. Guid parsing ignores case
 * and Guid equality compares values, so the mixed upper and lower case hex never affects
 * comparisons.
 */
using System;

namespace Zendetor.Business.Product
{
    /// <summary>
    /// Internal, so these identifiers are visible only inside this assembly.
    /// </summary>
    internal static class ProductHelper
    {
        /// <summary>
        /// Every value here starts with the same first block and has zeros in the second and third
        /// blocks; only the last two blocks differ.
        /// </summary>
        internal static class Service
        {
            /// <summary>
            /// Parsed anew on each read, so repeated reads give equal but separate Guid values.
            /// </summary>
            internal static Guid Assembly { get { return new Guid("00000004-0000-0000-afa0-10218c4fc691"); } }
            internal static Guid Transport { get { return new Guid("00000004-0000-0000-0c52-3f8bc54bf198"); } }
            internal static Guid RAL { get { return new Guid("00000004-0000-0000-AF09-F66E0F4FC6FE"); } }
            internal static Guid Wood { get { return new Guid("00000004-0000-0000-B9E9-5B3C18250A1C"); } }
        }
        /// <summary>
        /// The single values and the arrays share their second block in pairs: Glass matches
        /// Glasses, and Plate matches Plates10; Plate12 has its own second block.
        /// </summary>
        internal static class Texture
        {
            internal static Guid Plate12 { get { return new Guid("00000002-0099-0000-d87d-c0495e13c7bf"); } }
            internal static Guid Plate { get { return new Guid("00000002-00EE-0000-C58F-41ACEA3CDD74"); } }
            /// <summary>
            /// Lower-case "00dd" parses to the same value as the upper-case "00DD" used in Glasses,
            /// so this value groups with them in any comparison.
            /// </summary>
            internal static Guid Glass { get { return new Guid("00000002-00dd-0000-54af-1a4e219f781e"); } }
            /// <summary>
            /// Returns a new array of nine values on every read, so a caller that changes the array
            /// does not affect later reads.
            /// </summary>
            internal static Guid[] Glasses { get { return new[] { new Guid("00000002-00DD-0000-C371-37C9FAF9BB1F"), new Guid("00000002-00DD-0000-59BB-39A3F73F67C6"), new Guid("00000002-00DD-0000-CBF0-5E9ABF2C5832"), new Guid("00000002-00DD-0000-B56D-670D313A92CD"), new Guid("00000002-00DD-0000-27A2-8D05F8288339"), new Guid("00000002-00DD-0000-111F-96776A36BDD4"), new Guid("00000002-00DD-0000-99D8-B3FCC01574A5"), new Guid("00000002-00DD-0000-8354-BC6F3223AE40"), new Guid("00000002-00DD-0000-F48A-E267F9119FAB") }; } }
            /// <summary>
            /// Returns a new array of fifteen values on every read; all share the second block used
            /// by Plate.
            /// </summary>
            internal static Guid[] Plates10 { get { return new[] { new Guid("00000002-00EE-0000-3A79-0E8B74D046C5"), new Guid("00000002-00EE-0000-B93F-19D7E2252C09"), new Guid("00000002-00EE-0000-962B-3DF5ADCC71CC"), new Guid("00000002-00EE-0000-2C75-3ECFAA121D74"), new Guid("00000002-00EE-0000-16F1-48421C215710"), new Guid("00000002-00EE-0000-0961-63ED75B96238"), new Guid("00000002-00EE-0000-9EAA-64C772000EE0"), new Guid("00000002-00EE-0000-8827-6D3AE30E487B"), new Guid("00000002-00EE-0000-F95C-9331ABFA39E7"), new Guid("00000002-00EE-0000-E3D8-9CA31D097382"), new Guid("00000002-00EE-0000-6C92-B92973E82A53"), new Guid("00000002-00EE-0000-560F-C29BE4F664ED"), new Guid("00000002-00EE-0000-EB58-C375E13C1096"), new Guid("00000002-00EE-0000-DEC7-DE213BD51BBE"), new Guid("00000002-00EE-0000-C844-E793ACE3555A") }; } }
        }
        /// <summary>
        /// All values start with the same first block; the second block varies and is shared by
        /// related entries, such as every GuidingCarriage and BottomCarriage value.
        /// </summary>
        internal static class Accessory
        {
            /// <summary>
            /// The two BrushDoorStop values share the second block "0006".
            /// </summary>
            internal static Guid BrushDoorStopWithoutGlue145per40 { get { return new Guid("00000001-0006-0000-8240-e2f25f4820dc"); } }
            internal static Guid BrushDoorStopWithGlue48per40 { get { return new Guid("00000001-0006-0000-4223-6898967213fe"); } }
            internal static Guid Tapping63per32 { get { return new Guid("00000001-0009-0000-2803-9eef48a4294f"); } }
            /// <summary>
            /// Seal40, Seal45 and RubberFinishingBottomTrack share the second block "0007".
            /// </summary>
            internal static Guid Seal40 { get { return new Guid("00000001-0007-0000-0206-ed3ecd9c0520"); } }
            internal static Guid Seal45 { get { return new Guid("00000001-0007-0000-5eb8-1da807973027"); } }
            internal static Guid ClinToGlass { get { return new Guid("00000001-0000-0000-86C6-2C23A72A44E6"); } }
            internal static Guid RubberFinishingBottomTrack { get { return new Guid("00000001-0007-0000-8A3F-8411024B3D78"); } }
            /// <summary>
            /// The Left and Right pairs below are separate values with nothing shared after the
            /// third block, so each side must be looked up on its own.
            /// </summary>
            internal static Guid GuidingCarriageSimple10UnsymetricLeft { get { return new Guid("00000001-0008-0000-A870-C8A2E0ECCC5F"); } }
            internal static Guid GuidingCarriageSimple10UnsymetricRight { get { return new Guid("00000001-0008-0000-9796-E75B5F0C0CC9"); } }
            internal static Guid GuidingCarriageSimple10SymetricLeft { get { return new Guid("00000001-0008-0000-828A-E2BA26A09B87"); } }
            internal static Guid GuidingCarriageSimple10SymetricRight { get { return new Guid("00000001-0008-0000-88B7-F37F76C7616B"); } }
            internal static Guid GuidingCarriageSimple18FrameLeft { get { return new Guid("00000001-0008-0000-8DD5-121BF9550E60"); } }
            internal static Guid GuidingCarriageSimple18FrameRight { get { return new Guid("00000001-0008-0000-ADF8-E9FC233ED0C9"); } }
            internal static Guid GuidingCarriageSimple18BoardLeft { get { return new Guid("00000001-0008-0000-BD6B-5B49625211C2"); } }
            internal static Guid GuidingCarriageSimple18BoardRight { get { return new Guid("00000001-0008-0000-B123-0F5572B9CFFB"); } }
            internal static Guid BottomCarriageSimple10 { get { return new Guid("00000001-0008-0000-A15E-28A6B3583DCA"); } }
            internal static Guid BottomCarriageSimple18Board { get { return new Guid("00000001-0008-0000-A0B9-A4AE5B20C1B9"); } }
            internal static Guid Positioner { get { return new Guid("00000001-0003-0000-A23D-E512844C7F8A"); } }
            internal static Guid Stoper { get { return new Guid("00000001-0005-0000-8CF7-307B471EE08C"); } }
            /// <summary>
            /// PathwaySet and the four Blister values share the second block "0012".
            /// </summary>
            internal static Guid PathwaySet { get { return new Guid("00000001-0012-0000-804F-EA8B1AC1F214"); } }
            /// <summary>
            /// The four Blister values also share the fourth block "5a1e" and differ only in the
            /// last block.
            /// </summary>
            internal static Guid BlisterBoard18 { get { return new Guid("00000001-0012-0000-5a1e-0b18e3c2d401"); } }
            internal static Guid BlisterFala { get { return new Guid("00000001-0012-0000-5a1e-0f10e3c2d402"); } }
            internal static Guid BlisterPolo { get { return new Guid("00000001-0012-0000-5a1e-0b10e3c2d403"); } }
            internal static Guid BlisterFrame18 { get { return new Guid("00000001-0012-0000-5a1e-0f18e3c2d404"); } }
        }
        /// <summary>
        /// Every value here starts with the same first block, has a varying second-position block
        /// and zeros in the last three blocks.
        /// </summary>
        internal static class Group
        {
            /// <summary>
            /// The 16 and 18 variants of a handle are separate values, so code choosing between
            /// them must pick the matching property.
            /// </summary>
            internal static Guid HandleFiesta16 { get { return new Guid("00000003-0000-70eb-0000-000000000000"); } }
            internal static Guid HandleFiesta18 { get { return new Guid("00000003-0000-d6c1-0000-000000000000"); } }
            internal static Guid HandleFocus16 { get { return new Guid("00000003-0000-881d-0000-000000000000"); } }
            internal static Guid HandleFocus18 { get { return new Guid("00000003-0000-eef3-0000-000000000000"); } }
            internal static Guid HandleFocus16II { get { return new Guid("00000003-0000-478F-0000-000000000000"); } }
            internal static Guid HandleFocus18II { get { return new Guid("00000003-0000-4A4C-0000-000000000000"); } }
            internal static Guid HandleFala { get { return new Guid("00000003-0000-4BF6-0000-000000000000"); } }
            internal static Guid HandleLibra { get { return new Guid("00000003-0000-455F-0000-000000000000"); } }
            internal static Guid HandlePolo { get { return new Guid("00000003-0000-4C0B-0000-000000000000"); } }
            /// <summary>
            /// The TopTrack, BottomTrack and MaskingProfile values follow the same layout as the
            /// handles, with only the short middle block differing.
            /// </summary>
            internal static Guid TopTrackSimple { get { return new Guid("00000003-0000-4DE6-0000-000000000000"); } }
            internal static Guid BottomTrackSimple { get { return new Guid("00000003-0000-B0C3-0000-000000000000"); } }
            internal static Guid TopTrackGalaxyToCeiling { get { return new Guid("00000003-0000-E5F9-0000-000000000000"); } }
            internal static Guid TopTrackGalaxyToWall { get { return new Guid("00000003-0000-46EF-0000-000000000000"); } }
            internal static Guid MaskingProfileGalaxy { get { return new Guid("00000003-0000-9B28-0000-000000000000"); } }
            internal static Guid TopTrackInterToCeiling { get { return new Guid("00000003-0000-318E-0000-000000000000"); } }
            internal static Guid TopTrackInterToWall { get { return new Guid("00000003-0000-4F12-0000-000000000000"); } }
            internal static Guid UpperHorizontalProfileSimple10 { get { return new Guid("00000003-0000-42CB-0000-000000000000"); } }
            internal static Guid UpperHorizontalProfileSimpleFrame { get { return new Guid("00000003-0000-9DD5-0000-000000000000"); } }
            internal static Guid LowerHorizontalProfileSimpleFrame { get { return new Guid("00000003-0000-46AD-0000-000000000000"); } }
            internal static Guid LowerHorizontalProfileSimple10 { get { return new Guid("00000003-0000-BBE8-0000-000000000000"); } }
            internal static Guid AngleSectionMini { get { return new Guid("00000003-0000-53de-0000-000000000000"); } }
            /// <summary>
            /// The Profile values with a 16 or 18 in their names each have their own identifier;
            /// none is derived from another.
            /// </summary>
            internal static Guid ProfileH04per18 { get { return new Guid("00000003-0000-012c-0000-000000000000"); } }
            internal static Guid ProfileH08per16 { get { return new Guid("00000003-0000-4191-0000-000000000000"); } }
            internal static Guid ProfileH08per18 { get { return new Guid("00000003-0000-6803-0000-000000000000"); } }
            internal static Guid ProfileH25per16Simple { get { return new Guid("00000003-0000-E456-0000-000000000000"); } }
            internal static Guid ProfileH25per18Simple { get { return new Guid("00000003-0000-01F2-0000-000000000000"); } }
            internal static Guid ProfileH31per18Simple { get { return new Guid("00000003-0000-4794-0000-000000000000"); } }
            internal static Guid ProfileSimple10 { get { return new Guid("00000003-0000-8C40-0000-000000000000"); } }
        }
    }
}
