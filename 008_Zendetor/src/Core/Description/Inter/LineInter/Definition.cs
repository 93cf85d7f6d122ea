namespace Zendetor.Core.Description.Inter.LineInter
{
    /// <summary>
    /// The Inter line: like the Galaxy line, one frame door that runs on a top track twice its
    /// width; only its track and fittings differ (its assembly core).
    /// </summary>
    public class Definition : Zendetor.Core.Description.Galaxy.LineGalaxy.Definition
    {
    }
}
