using System.Windows;
using System.Windows.Resources;

namespace Zendetor.Core.Description
{
    using System;
    using System.Linq;
    using System.Windows;
    using Gardano.Core.Project.Primitive;
    using Gardano.Helper;
    using Gardano.Resources;

    public abstract class Definition : Gardano.Core.Project.Primitive.Definition
    {
        public Definition()
        {
        }
        public virtual Guid[] Blisters
        {
            get { return new Guid[0]; }
        }
        /// <summary>
        /// The frame of each door: the profile of its left and right sides, and those along its
        /// top and bottom; null where the line has none.
        /// </summary>
        public virtual Guid? FrameSide
        {
            get { return null; }
        }
        public virtual Guid? FrameTop
        {
            get { return null; }
        }
        public virtual Guid? FrameBottom
        {
            get { return null; }
        }
        public override Gardano.SizeBetween DoorSize
        {
            get { 
                // Door width is capped at 3000, whatever the warning maximum says; minimums and
                // the height range come from DoorSizeWarning.
                return new Gardano.SizeBetween(
                    new Gardano.IntegerBetween(this.DoorSizeWarning.Width.Min, 3000), 
                    new Gardano.IntegerBetween(this.DoorSizeWarning.Height.Min, this.DoorSizeWarning.Height.Max));
            }
        }
    }
}
