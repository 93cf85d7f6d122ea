/*
 * Board18 line with a larger overlap of 32, the Libra side handle, the 18 plate weight and the
 * three 18-series profiles. It is the only Board18 line that replaces Clippings, setting the
 * plate's first value to 1 instead of the inherited 0.
 */
using System;

using Gardano;
using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Board18.LineLibra
{
    public class Definition : Zendetor.Core.Description.Board18.Definition
    {
        #region Routines

        #region public

        public override int DoorOverlap
        {
            get
            {
                // This is 3 more than the 29 of the Fiesta and Focus lines.
                return 32;
            }
        }

        public override Guid? FrameSide
        {
            get
            {
                return ProductHelper.Group.HandleLibra;
            }
        }

        public override FormThickness Clippings
        {
            get
            {
                FormThickness result = new FormThickness();

                // Only the first value changes. The new FormThickness replaces the inherited one
                // entirely, so any form it should cover must be added here again.
                result.Add(Form.Plate, new Thickness(1, 0, 0, 0));

                return result;
            }
        }

        public override Weight[] Weights
        {
            get
            {
                return new Weight[] { Weight.Plate18 };
            }
        }

        public override Guid[] ProfilAvailable
        {
            get
            {
                return new Guid[] { 
                    ProductHelper.Group.ProfileH25per18Simple,
                    ProductHelper.Group.ProfileH08per18,
                    ProductHelper.Group.ProfileH04per18
                };
            }
        }

        #endregion

        #endregion


    }
}
