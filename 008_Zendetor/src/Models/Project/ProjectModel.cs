namespace Zendetor.Models.Project
{
    using System;
    using System.Xml.Serialization;
    using Gardano.Business.Color;
    using Zendetor.Models.Client;
    using Zendetor.Models.Designer.Property;
    using static Gardano.Models.Project.ProjectModel;

    /// <summary>
    /// A project of this application: the designer's project with the client and a note
    /// (required for RAL and wood colours).
    /// </summary>
    [XmlRoot("Project", Namespace = "http://visual/")]
    [XmlType("ZendetorProject", Namespace = "http://visual/")]
    [XmlInclude(typeof(TopMiniModel)), XmlInclude(typeof(TrackGalaxyModel)), XmlInclude(typeof(TrackInterModel)), XmlInclude(typeof(MaskingGalaxyModel))]
    public class ProjectModel : Gardano.Models.Project.ProjectModel
    {
        public ProjectModel()
        {
        }
        [XmlElement(@"Additional")]
        public String Additional { get; set; }
        [XmlElement(@"Client")]
        public ClientModel Client { get; set; }

        /// <summary>
        /// The options of a new project of sliding doors: a 1600 × 2400 opening, two doors, silver.
        /// </summary>
        protected static Object[] SlidingProperties()
        {
            return new Object[]
            {
                new SlidingModel { Width = 1600, Height = 2400, Count = 2 },
                new ColorModel { Color = ColorHelper.Silver }
            };
        }

        /// <summary>
        /// The options of a new project of a door on a pathway track (a 900 × 2400 door on a track
        /// twice as wide, silver), with the line's own options.
        /// </summary>
        protected static Object[] PathwayProperties(params Object[] line)
        {
            Object[] common =
            {
                new PathwayModel { WidthTrack = 1800, Width = 900, Height = 2400, Count = 1 },
                new ColorModel { Color = ColorHelper.Silver }
            };
            Object[] result = new Object[common.Length + line.Length];
            common.CopyTo(result, 0);
            line.CopyTo(result, common.Length);
            return result;
        }
    }
}
