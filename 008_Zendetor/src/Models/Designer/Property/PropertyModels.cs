namespace Zendetor.Models.Designer.Property
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The top fitting "Mini" of a line; it carries no value of its own.
    /// </summary>
    [XmlRoot("TopMini")]
    public class TopMiniModel
    {
        public TopMiniModel() { }
    }

    /// <summary>
    /// The top track of the Galaxy line (to the ceiling or to the wall).
    /// </summary>
    [XmlRoot("TrackGalaxy")]
    public class TrackGalaxyModel
    {
        public TrackGalaxyModel() { }
        [XmlElement("Track")]
        public virtual Guid Track { get; set; }
    }

    /// <summary>
    /// The top track of the Inter line (to the ceiling or to the wall).
    /// </summary>
    [XmlRoot("TrackInter")]
    public class TrackInterModel
    {
        public TrackInterModel() { }
        [XmlElement("Track")]
        public virtual Guid Track { get; set; }
    }

    /// <summary>
    /// The masking profile of the Galaxy line; null for none.
    /// </summary>
    [XmlRoot("MaskingGalaxy")]
    public class MaskingGalaxyModel
    {
        public MaskingGalaxyModel() { }
        [XmlElement("Masking")]
        public virtual Guid? Masking { get; set; }
    }
}
