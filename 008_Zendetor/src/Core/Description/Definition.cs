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
