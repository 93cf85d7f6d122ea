/*
 * Board18 line with the same overlap, weight and three 18-series profiles as Focus18; only the
 * side handle changes, to HandleFocus18II. Every other setting comes from the Board18 definition.
 */
using System;

using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Board18.LineFocus18II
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
                // This handle is the only value that differs from Focus18.
                return ProductHelper.Group.HandleFocus18II;
            }
        }

        public override Weight[] Weights
        {
            get
            {
                // A single weight, so the 18 plate is the only weight choice.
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
