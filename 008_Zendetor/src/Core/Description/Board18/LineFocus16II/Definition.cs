/*
 * Board18 line with the same overlap, weight and profile lists as Focus16; only the side handle
 * changes, to HandleFocus16II. Every other setting comes from the Board18 definition.
 */
using System;

using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Board18.LineFocus16II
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
                // This handle is the only value that differs from Focus16.
                return ProductHelper.Group.HandleFocus16II;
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
