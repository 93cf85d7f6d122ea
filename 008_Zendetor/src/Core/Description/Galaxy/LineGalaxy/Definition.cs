using Gardano;

namespace Zendetor.Core.Description.Galaxy.LineGalaxy
{
    /// <summary>
    /// The Galaxy line: one frame door of the Frame18 kind (profiles, fillings, colours) that runs
    /// on a top track twice its width, so that it slides clear of the opening.
    /// </summary>
    public class Definition : Zendetor.Core.Description.Frame18.LineLibra.Definition
    {
        #region Routines
        #region public
        public override IntegerBetween DoorCountCurrent
        {
            get
            {
                IntegerBetween result = new IntegerBetween(1, 1);

                return result;
            }
        }
        #endregion
        #endregion
    }
}
