/*
 * Board18 line with a door overlap of 29, the Fiesta16 handle on the door sides, the 16 plate
 * weight and two 16-series profiles. Every other setting is inherited from the Board18 definition.
 */
using System;

using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Board18.LineFiesta16
{
    public class Definition : Zendetor.Core.Description.Board18.Definition
    {
        #region Routines

        #region public

        public override int DoorOverlap
        {
            get
            {
                // The Fiesta and Focus lines share this overlap; the Libra lines use 32.
                return 29;
            }
        }

        public override Guid? FrameSide
        {
            get
            {
                // The handle profile on both sides of each door.
                return ProductHelper.Group.HandleFiesta16;
            }
        }

        public override Weight[] Weights
        {
            get
            {
                // The 16 plate is the only weight offered, so no 18 option appears for this line.
                return new Weight[] { Weight.Plate16 };
            }
        }

        public override Guid[] ProfilAvailable
        {
            get
            {
                return new Guid[] { 
                    ProductHelper.Group.ProfileH25per16Simple,
                    ProductHelper.Group.ProfileH08per16
                };
            }
        }

        #endregion

        #endregion


    }
}
