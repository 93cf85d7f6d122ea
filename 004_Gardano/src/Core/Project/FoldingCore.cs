/*
 * Holds a Folding project's door count to the description's current bounds: the method returns
 * true only when the count already equals the minimum or maximum, and otherwise writes a new Count
 * and returns false.
 */
using System;
using Gardano.Models;
using Gardano.Models.Project;

namespace Gardano.Core.Project
{
    public class FoldingCore : ProjectCore
    {
        public FoldingCore(ProjectModel project)
            : base(project) { }

        public override Boolean SizeCountCoerce(DoorModelCollection doors)
        {
            IntegerBetween door = Description.DoorCountCurrent;

            switch (door.CompareTo((Int64)doors.Count))
            {
                case -1:
                    PropertySet("Count", (Int32)door.Min.Value);
                    return false;
                case 1:
                    PropertySet("Count", (Int32)door.Max.Value);
                    return false;
            }

            if (doors.Count == door.Min.Value || doors.Count == door.Max.Value)
                return true;

            // With bounds 2 and 4, a count of 3 that reaches this line becomes 4.
            PropertySet("Count", (Int32)door.Max.Value);
            return false;
        }
    }
}
