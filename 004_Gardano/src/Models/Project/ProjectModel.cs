/*
 * The XML root of a saved project: an optional discount and price, an array of property objects
 * that describe the project kind, and its doors. The nested classes are those property objects,
 * one for each kind. Each holds the opening's width, height and door count, with Pathway adding a
 * track width and Folding a side. Each project takes an identity number from the same counter as
 * doors; XML ignores it, and it serves only as the hash code.
 */
using System;
using System.Xml.Serialization;
using Gardano.Core.Project;
using Gardano.Helper;

namespace Gardano.Models.Project
{
    /// <summary>
    /// Properties is typed Object[], so the serializer can write and read only the types that
    /// XmlInclude lists; an object of any other type there makes serialization fail.
    /// </summary>
    [XmlRoot("Project", Namespace = "http://visual/")]
    [XmlInclude(typeof(ColorModel)), XmlInclude(typeof(FoldingModel)), XmlInclude(typeof(PathwayModel))]
    [XmlInclude(typeof(PullapartModel)), XmlInclude(typeof(SlidingModel)), XmlInclude(typeof(TrackBottomModel))]
    public class ProjectModel
    {
        private Int32 _hash = IntegerHelper.GetIdentity();

        public ProjectModel() { }

        [XmlIgnore]
        public virtual Int32 Project
        {
            get { return _hash; }
            private set { _hash = value; }
        }

        [XmlElement("Discount")]
        public virtual Decimal? Discount { get; set; }

        [XmlElement("Price")]
        public virtual Decimal? Price { get; set; }

        /// <summary>
        /// Holds one of the nested property models, such as PathwayModel, read by type; each is
        /// saved under its own type name.
        /// </summary>
        [XmlArray("Properties", Namespace = "")]
        public virtual Object[] Properties { get; set; }

        /// <summary>
        /// SlidingCore treats a null Doors as an empty collection.
        /// </summary>
        [XmlElement("ArrayOfDoor")]
        public virtual DoorModelCollection Doors { get; set; }

        public override int GetHashCode()
        {
            return _hash;
        }

        [XmlRoot("TrackBottom")]
        public class TrackBottomModel
        {
            public TrackBottomModel() { }

            public Guid Track { get; set; }
        }

        [XmlRoot("Color")]
        public class ColorModel
        {
            public ColorModel() { }

            /// <summary>
            /// This is an Int16 here, while the dictionary ColorModel holds a Byte.
            /// </summary>
            [XmlElement("Color")]
            public virtual Int16 Color { get; set; }
        }

        [XmlRoot("Folding")]
        public class FoldingModel
        {
            public FoldingModel() { }

            [XmlElement("Width")]
            public virtual Int64 Width { get; set; }

            [XmlElement("Height")]
            public virtual Int64 Height { get; set; }

            [XmlElement("Count")]
            public virtual Int32 Count { get; set; }

            [XmlElement("Side")]
            public virtual Side? Side { get; set; }
        }

        [XmlRoot("Pathway")]
        public class PathwayModel
        {
            public PathwayModel() { }

            /// <summary>
            /// PathwayCore raises this to at least twice Width times Count.
            /// </summary>
            [XmlElement("WidthTrack")]
            public virtual Int64 WidthTrack { get; set; }

            [XmlElement("Width")]
            public virtual Int64 Width { get; set; }

            [XmlElement("Height")]
            public virtual Int64 Height { get; set; }

            [XmlElement("Count")]
            public virtual Int32 Count { get; set; }
        }

        [XmlRoot("Pullapart")]
        public class PullapartModel
        {
            public PullapartModel() { }

            [XmlElement("Width")]
            public virtual Int64 Width { get; set; }

            [XmlElement("Height")]
            public virtual Int64 Height { get; set; }

            [XmlElement("Count")]
            public virtual Int32 Count { get; set; }
        }

        [XmlRoot("Sliding")]
        public class SlidingModel
        {
            public SlidingModel() { }

            [XmlElement("Width")]
            public virtual Int64 Width { get; set; }

            [XmlElement("Height")]
            public virtual Int64 Height { get; set; }

            [XmlElement("Count")]
            public virtual Int32 Count { get; set; }
        }
    }
}
