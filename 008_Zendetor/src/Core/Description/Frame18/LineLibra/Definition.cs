/*
 * Describes the Frame18 Libra line in full. It derives directly from the shared Definition rather
 * than from the Board18 or Frame10 bases, so it states every setting itself. Most values follow
 * the Frame10 base: the colours, the door count, the three texture forms, the texture scales and
 * the unlocations. It differs in a limit of 1000 on the first warning range, a surplus height of
 * 33, an overlap of 32, the Libra handle, its own horizontal profiles, the 18 plate weight and two
 * 18-series profiles. Its clippings are the same as the Fala line's.
 */
using System;

using Gardano;
using Gardano.Business.Color;
using Zendetor.Business.Product;
using Gardano.Models;
using Gardano.ViewModels;



namespace Zendetor.Core.Description.Frame18.LineLibra
{
    public class Definition : Zendetor.Core.Description.Definition
    {
        #region Routines

        #region public

        public override Guid[] Blisters
        {
            get
            {
                // One blister holds the carriages and fittings of one door.
                return new Guid[] { ProductHelper.Accessory.BlisterFrame18 };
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
                IntegerBetween result = new IntegerBetween(2, 16);

                return result;
            }
        }

        public override SizeBetween DoorSizeWarning
        {
            get
            {
                // The same ranges as the Board18 definition; the first range is narrower than
                // Frame10's, which reaches 1150.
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
                // This lies between Frame10's 32 and Board18's 36.
                return new Number(33);
            }
        }

        public override int DoorOverlap
        {
            get
            {
                // The Board18 Libra line uses the same overlap and the same handle.
                return 32;
            }
        }

        public override Guid? FrameSide
        {
            get
            {
                // The handle profile on both sides of each door.
                return ProductHelper.Group.HandleLibra;
            }
        }

        public override Guid? FrameTop
        {
            get
            {
                // These horizontal profiles replace the Simple10 ones that the Frame10 base uses.
                return ProductHelper.Group.UpperHorizontalProfileSimpleFrame;
            }
        }

        public override Guid? FrameBottom
        {
            get
            {
                return ProductHelper.Group.LowerHorizontalProfileSimpleFrame;
            }
        }

        public override FormThickness Clippings
        {
            get
            {
                FormThickness result = new FormThickness();

                // The plate gets (1, 2, 0, 2) and the glass forms get 1 in the first value only;
                // the Fala line uses the same values.
                result.Add(Form.Plate, new Thickness(1, 2, 0, 2));
                result.Add(Form.Glass, new Thickness(1, 0, 0, 0));
                result.Add(Form.Glass45, new Thickness(1, 0, 0, 0));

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

                // The same scales as Frame10: 0 for plate and 2 for each glass form.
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
                return new Form[] { Form.Plate, Form.Glass, Form.Glass45 };
            }
        }

        public override Weight[] Weights
        {
            get
            {
                // Three weights in the same order as TextureAvailable, with the 18 plate in place
                // of Frame10's 10 plate.
                return new Weight[] { Weight.Plate18, Weight.Glass40, Weight.Glass45 };
            }
        }

        public override Guid[] ProfilAvailable
        {
            get
            {
                // Both profiles are 18-series; ProfileH31per18Simple appears in no other
                // definition shown.
                return new Guid[] { 
                    ProductHelper.Group.ProfileH31per18Simple,
                    ProductHelper.Group.ProfileH25per18Simple
                };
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

        #endregion


    }
}
