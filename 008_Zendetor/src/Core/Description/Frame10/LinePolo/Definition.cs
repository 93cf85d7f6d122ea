/*
 * Frame10 line with its own blister, a door overlap of 18 and the Polo side handle. Clippings and
 * all other settings are inherited unchanged from the Frame10 definition.
 */
using System;
using Zendetor.Business.Product;

namespace Zendetor.Core.Description.Frame10.LinePolo
{
    public class Definition : Zendetor.Core.Description.Frame10.Definition
    {
        #region Routines

        #region public

        public override Guid[] Blisters
        {
            get
            {
                // One blister holds the carriages and fittings of one door.
                return new Guid[] { ProductHelper.Accessory.BlisterPolo };
            }
        }

        public override int DoorOverlap
        {
            get
            {
                // The smallest overlap among these lines, against 29 to 32 in the others.
                return 18;
            }
        }

        public override Guid? FrameSide
        {
            get
            {
                return ProductHelper.Group.HandlePolo;
            }
        }

        #endregion

        #endregion


    }
}
