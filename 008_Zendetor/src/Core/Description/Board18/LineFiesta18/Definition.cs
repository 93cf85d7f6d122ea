/*
 * Board18 line with an overlap of 29, the Fiesta18 side handle and the 18 plate weight. It differs
 * from Fiesta16 by offering three 18-series profiles, the extra one being ProfileH04per18. All
 * other Board18 settings are inherited.
 */
using System;

using Zendetor.Business.Product;
using Gardano.Models;



namespace Zendetor.Core.Description.Board18.LineFiesta18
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
                // Both sides of each door get this handle profile.
                return ProductHelper.Group.HandleFiesta18;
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
                // Three profiles here, where the 16 lines offer two.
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
