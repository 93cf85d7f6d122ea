/*
 * Supplies the settings shared by the Board18 lines. These are silver and bronze as the only
 * colours, no RAL or wood finishes, 2 to 16 doors, fixed door surpluses, plate as the only texture
 * form, and zero clippings and unlocations. The line classes below inherit these and add their own
 * overlap, side handle, weights and profiles; LineLibra also replaces Clippings. Every getter
 * builds a new object on each call, so a caller that changes a returned array or collection does
 * not affect later reads.
 */
using System;

using Gardano;
using Gardano.Business.Color;
using Zendetor.Business.Product;
using Gardano.Models;
using Gardano.ViewModels;



namespace Zendetor.Core.Description.Board18
{
    /// <summary>
    /// Abstract with a protected constructor, so only the line subclasses are created.
    /// </summary>
    public abstract class Definition : Zendetor.Core.Description.Definition
    {
        #region Routines

        #region public

        public override Guid[] Blisters
        {
            get
            {
                // One blister holds the carriages and fittings of one door.
                return new Guid[] { ProductHelper.Accessory.BlisterBoard18 };
            }
        }

        public override byte[] ColorsAvailable
        {
            get
            {
                return new byte[] { ColorHelper.Silver, ColorHelper.Bronze };
            }
        }

        public override bool UseRAL
        {
            get
            {
                return false;
            }
        }

        public override bool UseWood
        {
            get
            {
                return false;
            }
        }

        public override IntegerBetween DoorCountCurrent
        {
            get
            {
                // The bounds 2 and 16 are passed as given; IntegerBetween decides whether they are
                // inclusive.
                IntegerBetween result = new IntegerBetween(2, 16);

                return result;
            }
        }

        public override SizeBetween DoorSizeWarning
        {
            get
            {
                // The first range spans 400 to 1000 and the second 300 to 2700. The Frame10
                // definition widens the first range to 1150.
                SizeBetween result = new SizeBetween(new IntegerBetween(400, 1000), new IntegerBetween(300, 2700));

                return result;
            }
        }

        public override Number DoorSurplusWidth
        {
            get
            {
                return new Number(3);
            }
        }

        public override Number DoorSurplusHeight
        {
            get
            {
                // Frame10 uses 32 here and Frame18 Libra uses 33.
                return new Number(36);
            }
        }

        public override FormThickness Clippings
        {
            get
            {
                FormThickness result = new FormThickness();

                // Plate is the only form given an entry, in line with TextureAvailable, which
                // lists only plate.
                result.Add(Form.Plate, new Thickness(0, 0, 0, 0));

                return result;
            }
        }

        public override bool TextureGround
        {
            get
            {
                return false;
            }
        }

        public override FormWeight TextureScale
        {
            get
            {
                FormWeight result = new FormWeight();

                // The plate scale is 0; the Frame10 definition also gives 2 to its glass forms.
                result.Add(Form.Plate, 0);

                return result;
            }
        }

        public override Guid TextureDefault
        {
            get
            {
                return ProductHelper.Texture.Plate;
            }
        }

        public override Form[] TextureAvailable
        {
            get
            {
                return new Form[] { Form.Plate };
            }
        }

        public override Thickness[] ProfilUnlocation
        {
            get
            {
                // Two entries, both zero on every side.
                return new Thickness[] { new Thickness(0, 0, 0, 0), new Thickness(0, 0, 0, 0) };
            }
        }

        #endregion

        #region protected

        protected Definition()
        {

        }

        #endregion

        #endregion


    }
}
