/*
 * Frame10 line with an overlap of 30, the Fala side handle and its own blister. It replaces the
 * inherited Clippings and adds 1 to the first value of every form.
 */
using System;
using Gardano;
using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Frame10.LineFala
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
                return new Guid[] { ProductHelper.Accessory.BlisterFala };
            }
        }

        public override int DoorOverlap
        {
            get
            {
                // This is 12 more than the Polo line's 18.
                return 30;
            }
        }

        public override Guid? FrameSide
        {
            get
            {
                // The handle profile on both sides of each door.
                return ProductHelper.Group.HandleFala;
            }
        }

        public override FormThickness Clippings
        {
            get
            {
                FormThickness result = new FormThickness();

                // The plate goes from the inherited (0, 2, 0, 2) to (1, 2, 0, 2), and both glass
                // forms go from all zeros to a first value of 1. All three forms are listed again,
                // because this set replaces the inherited one rather than adding to it.
                result.Add(Form.Plate, new Thickness(1, 2, 0, 2));
                result.Add(Form.Glass, new Thickness(1, 0, 0, 0));
                result.Add(Form.Glass45, new Thickness(1, 0, 0, 0));

                return result;
            }
        }

        #endregion

        #endregion


    }
}
