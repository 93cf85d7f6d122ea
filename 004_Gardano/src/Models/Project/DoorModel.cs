/*
 * An XML-serializable door with an optional fixed width, a track, four optional edge Guids, and
 * its forms and profiles. Each instance takes a number from IntegerHelper as its identity and hash
 * code. That number is not saved, so a loaded or cloned door gets a new one.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Gardano.Models.Project
{
    using Helper;

    [Serializable]
    [XmlRoot("Door")]
    public class DoorModel : ICloneable
    {
        /// <summary>
        /// Doors and projects draw from the same counter, which starts at 0 and hands out 0, 1, 2
        /// in creation order.
        /// </summary>
        private Int32 _hash = IntegerHelper.GetIdentity();

        public DoorModel()
        {
        }

        [XmlIgnore]
        public virtual Int32 Door
        {
            get { return _hash; }
            private set { _hash = value; }
        }

        /// <summary>
        /// SlidingCore keeps a set Width and gives a door with a null Width an equal share of the
        /// free width.
        /// </summary>
        [XmlElement("Width")]
        public virtual Int64? Width { get; set; }

        public Guid? Top { get; set; }

        public Guid? Bottom { get; set; }

        public Guid? Left { get; set; }

        public Guid? Right { get; set; }

        [XmlElement("Track")]
        public virtual Int32 Track { get; set; }

        [XmlArrayItem("Form", typeof(FormModel))]
        [XmlArray("ArrayOfForm")]
        public virtual FormModelCollection Forms { get; set; }

        [XmlArrayItem("Profil", typeof(ProfilModel))]
        [XmlArray("ArrayOfProfil")]
        public virtual ProfilModelCollection Profiles { get; set; }

        public override int GetHashCode()
        {
            return _hash;
        }

        /// <summary>
        /// This is an explicit implementation, so callers must go through ICloneable; forms and
        /// profiles are cloned item by item.
        /// </summary>
        Object ICloneable.Clone()
        {
            DoorModel clone = new DoorModel
            {
                Top = this.Top,
                Bottom = this.Bottom,
                Left = this.Left,
                Right = this.Right,
                Width = this.Width,
                Track = this.Track
            };

            var forms = this.Forms.Select(action => (FormModel)((ICloneable)action).Clone());
            clone.Forms = new FormModelCollection(forms.ToList());

            var profils = this.Profiles.Select(action => (ProfilModel)((ICloneable)action).Clone());
            clone.Profiles = new ProfilModelCollection(profils.ToList());

            return clone;
        }
    }
}
