/*
 * Abstract description of one project kind that the cores read, such as the door-count bounds
 * FoldingCore checks. It covers door size limits and warnings, the width and height taken off the
 * opening, door overlap, clippings, and the default and allowed textures, profiles and colours.
 */
using System;
using Gardano.Models;
using Gardano.Models.Project;

namespace Gardano.Core.Project.Primitive
{
    public abstract class Definition
    {
        public abstract Boolean UseRAL { get; }

        public abstract Boolean UseWood { get; }

        public abstract Byte[] ColorsAvailable { get; }

        public abstract IntegerBetween DoorCountCurrent { get; }

        public abstract SizeBetween DoorSizeWarning { get;}

        public abstract SizeBetween DoorSize { get;}

        /// <summary>
        /// SlidingCore subtracts this from the opening width before it shares that width among the
        /// doors.
        /// </summary>
        public abstract Number DoorSurplusWidth { get; }

        public abstract Number DoorSurplusHeight { get; }

        public abstract Int32 DoorOverlap { get; }

        public abstract FormThickness Clippings { get; }

        public abstract Boolean TextureGround { get; }

        public abstract FormWeight TextureScale { get; }

        public abstract Guid TextureDefault { get; }

        public abstract Form[] TextureAvailable { get; }

        public abstract Guid[] ProfilAvailable { get; }

        public abstract Thickness[] ProfilUnlocation { get; }

        /// <summary>
        /// Empty unless overridden; each read returns a new array.
        /// </summary>
        public virtual Weight[] Weights { get { return new Weight[0]; } }
    }
}
