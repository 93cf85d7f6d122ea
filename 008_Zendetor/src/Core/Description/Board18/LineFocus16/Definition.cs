/*
 * Board18 line that matches Fiesta16 in every value except the side handle, which is
 * HandleFocus16. It keeps the overlap of 29, the 16 plate weight and the two 16-series profiles,
 * and inherits all other settings.
 */
using System;

using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Board18.LineFocus16
{
    public class Definition : Zendetor.Core.Description.Board18.Definition
    {
        #region Routines

        #region public

        public override int DoorOverlap
        {
            get
            {
                return 29;
            }
        }

        public override Guid? FrameSide
        {
            get
            {
                // This handle is the only value that sets this line apart from Fiesta16.
                return ProductHelper.Group.HandleFocus16;
            }
        }

        public override Weight[] Weights
        {
            get
            {
                // A single weight, so the 16 plate is the only weight choice.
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
