/*
 * Supplies the settings shared by the Frame10 lines, Fala and Polo. These are silver and bronze,
 * no RAL or wood, 2 to 16 doors, three texture forms (plate, glass and glass45) with their
 * weights, scales and clippings, the single ProfileSimple10, and the upper and lower horizontal
 * profiles. Blisters, DoorOverlap and FrameSide are not set here; both line classes supply them,
 * and Fala also replaces Clippings. Each getter returns a newly built object on every call.
 */
using System;

using Gardano;
using Gardano.Business.Color;
using Zendetor.Business.Product;
using Gardano.Models;
using Gardano.ViewModels;



namespace Zendetor.Core.Description.Frame10
{
    /// <summary>
    /// Abstract with a protected constructor, so only a line subclass is created.
    /// </summary>
    public abstract class Definition : Zendetor.Core.Description.Definition
    {
        #region Routines

        #region public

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
                IntegerBetween result = new IntegerBetween(2, 16);

                return result;
            }
        }

        public override SizeBetween DoorSizeWarning
        {
            get
            {
                // The first range reaches 1150, above the 1000 of the Board18 and Frame18
                // definitions.
                SizeBetween result = new SizeBetween(new IntegerBetween(400, 1150), new IntegerBetween(300, 2700));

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
                // This is lower than the 36 of Board18 and one less than Frame18 Libra's 33.
                return new Number(32);
            }
        }

        public override FormThickness Clippings
        {
            get
            {
                FormThickness result = new FormThickness();

                // The plate gets 2 in the second and fourth values and 0 elsewhere, while both
                // glass forms get zero on every side.
                result.Add(Form.Plate, new Thickness(0, 2, 0, 2));
                result.Add(Form.Glass, new Thickness(0, 0, 0, 0));
                result.Add(Form.Glass45, new Thickness(0, 0, 0, 0));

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

                // The plate scale is 0 and both glass scales are 2; Frame18 Libra uses the same
                // values.
                result.Add(Form.Plate, 0);
                result.Add(Form.Glass, 2);
                result.Add(Form.Glass45, 2);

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
                // Each of the three forms has an entry in both Clippings and TextureScale above.
                return new Form[] { Form.Plate, Form.Glass, Form.Glass45 };
            }
        }

        public override Weight[] Weights
        {
            get
            {
                // Three weights, listed in the same order as the three forms in TextureAvailable.
                return new Weight[] { Weight.Plate10, Weight.Glass40, Weight.Glass45 };
            }
        }

        public override Guid[] ProfilAvailable
        {
            get
            {
                // There is only one profile, so the Frame10 lines offer no profile choice.
                return new Guid[] { ProductHelper.Group.ProfileSimple10 };
            }
        }

        public override Guid? FrameTop
        {
            get
            {
                // The horizontal profiles along the top and bottom of each door.
                return ProductHelper.Group.UpperHorizontalProfileSimple10;
            }
        }

        public override Guid? FrameBottom
        {
            get
            {
                return ProductHelper.Group.LowerHorizontalProfileSimple10;
            }
        }
        public override Thickness[] ProfilUnlocation
        {
            get
            {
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
