using Gardano;

namespace Zendetor.Core.Description.Inter.LineInter
{
    /// <summary>
    /// The Inter line: frame doors of the Frame18 kind (profiles, fillings, colours) that run on one
    /// top track, so that from one door up they slide clear of each other.
    /// </summary>
    public class Definition : Zendetor.Core.Description.Frame18.LineLibra.Definition
    {
        #region Routines
        #region public
        public override IntegerBetween DoorCountCurrent
        {
            get
            {
                IntegerBetween result = new IntegerBetween(1, 4);

                return result;
            }
        }
        #endregion
        #endregion
    }
}
