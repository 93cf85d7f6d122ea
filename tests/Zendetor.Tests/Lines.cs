using System;

namespace Zendetor.Tests
{
    /// <summary>
    /// Catalogue identifiers the tests use, as the program's product helper names them.
    /// </summary>
    internal static class Lines
    {
        internal static readonly Guid TopTrackGalaxyToWall = new Guid("00000003-0000-46ef-0000-000000000000");
    }
}
