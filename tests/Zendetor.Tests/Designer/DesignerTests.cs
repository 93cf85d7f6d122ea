/*
 * Exercises the line designers: option ranges and corrections, wall and door widths, joins that
 * divide panels, the product pickers, validation warnings and pasting a door layout. Each designer
 * is created inside a Database fixture because its lines, products and limits are read from the
 * dictionary database copied for that test. Options are set through the Properties indexer. The
 * errors of one option are read through the designer's string indexer, where an empty string means
 * no error, and all warnings come from Validate. Commands act on whatever joins and forms are
 * selected, so Unselect is called between steps to keep each command on the intended parts.
 */
using System;
using System.Linq;
using Gardano.Core;
using Gardano.Helper;
using Gardano.Models.Project;
using Xunit;
using Fiesta = Zendetor.ViewModels.Designer.Project.Board18.LineFiesta16.ProjectViewModel;
using Galaxy = Zendetor.ViewModels.Designer.Project.Galaxy.LineGalaxy.ProjectViewModel;
using Polo = Zendetor.ViewModels.Designer.Project.Frame10.LinePolo.ProjectViewModel;

namespace Zendetor.Tests.Designer
{
    /// <summary>
    /// In the "Program" collection so these tests never run alongside others that replace the data
    /// directory or the shared cache.
    /// </summary>
    [Collection("Program")]
    public class DesignerTests
    {
        /// <summary>
        /// Catalogue ids of a clear glass, a white board, a decor board and three profiles, named
        /// as the tests use them. They are passed to the pickers and compared with the products the
        /// designer stores.
        /// </summary>
        private static readonly Guid ClearGlass = new Guid("00000002-00dd-0000-54af-1a4e219f781e");
        private static readonly Guid WhiteBoard = new Guid("00000002-00ee-0000-c58f-41acea3cdd74");
        private static readonly Guid DecorBoard = new Guid("00000002-00ee-0000-3a79-0e8b74d046c5");
        private static readonly Guid ProfileH25 = new Guid("00000003-0000-e456-0000-000000000000");
        private static readonly Guid ProfileH08 = new Guid("00000003-0000-4191-0000-000000000000");
        private static readonly Guid ProfileH25per18 = new Guid("00000003-0000-01f2-0000-000000000000");

        /// <summary>
        /// Clears the selection on every join and form, so the next command acts only on what is
        /// selected after this call.
        /// </summary>
        private static void Unselect(Gardano.ViewModels.Designer.Project.ProjectViewModel designer)
        {
            foreach (var join in designer.Joins)
                join.IsSelected = false;
            foreach (var form in designer.Forms)
                form.IsSelected = false;
        }

        /// <summary>
        /// Validate(null) returns every warning of the whole project. Only the messages are kept,
        /// so tests can search their text.
        /// </summary>
        private static string[] Warnings(Gardano.ViewModels.Designer.Project.ProjectViewModel designer)
        {
            return designer.Validate(null).Select(result => result.ErrorMessage).ToArray();
        }

        /// <summary>
        /// These are door widths as ProjectCore.DoorSize works them out from each door model, not
        /// the width typed into the door.
        /// </summary>
        private static long[] Widths(Gardano.ViewModels.Designer.Project.ProjectViewModel designer)
        {
            return designer.Doors.Select(door => ProjectCore.DoorSize((DoorModel)door).Width).ToArray();
        }

        [Fact]
        public void OptionsOutOfTheLinesRangeAreCorrectedAndReported()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                Assert.Equal(2, designer.Doors.Count);

                // A count of 1 is below Fiesta's least of 2, so it is put back to 2 and the count
                // option reports an error.
                designer.Properties["Count"] = 1;
                Assert.Equal(2, designer.Properties["Count"]);
                Assert.NotEqual(string.Empty, designer["Count"]);

                // With three doors, a 10000 wide wall would need more than the widest door allows.
                // Each door therefore stops at 3000, the width reports an error, and the count,
                // now valid, has its error cleared.
                designer.Properties["Count"] = 3;
                designer.Properties["Width"] = 10000L;
                Assert.Equal(new[] { 3000L, 3000L, 3000L }, Widths(designer));
                Assert.NotEqual(string.Empty, designer["Width"]);
                Assert.Equal(string.Empty, designer["Count"]);

                var galaxy = new Galaxy();
                // A Galaxy track value that the line accepts is kept as set.
                galaxy.Properties["Track"] = Zendetor.Tests.Lines.TopTrackGalaxyToWall;
                Assert.Equal(Zendetor.Tests.Lines.TopTrackGalaxyToWall, galaxy.Properties["Track"]);
            }
        }

        [Fact]
        public void APathwayTrackIsKeptTwiceAsWideAsItsDoor()
        {
            using (new Database())
            {
                var galaxy = new Galaxy();
                // Galaxy keeps its track twice the door width: a 1000 wide door gives a 2000 track
                // without warnings, while a 2500 track is reported in a warning.
                galaxy.Properties["Width"] = 1000L;
                Assert.Equal(2000L, galaxy.Properties["WidthTrack"]);
                Assert.Empty(Warnings(galaxy));

                galaxy.Properties["WidthTrack"] = 2500L;
                Assert.Contains(Warnings(galaxy), warning => warning.Contains("направляющую"));
            }
        }

        [Fact]
        public void DraggingTheHandlesResizesTheWall()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                // The designer turns the drag size into wall dimensions; this drag ends at a wall
                // 1800 wide and 2500 high.
                designer.SizeCommand.Execute(new Gardano.Size(11, 11));
                Assert.Equal(1800L, designer.Properties["Width"]);
                Assert.Equal(2500L, designer.Properties["Height"]);
            }
        }

        [Fact]
        public void ADoorsOwnWidthIsKeptWithinTheLinesRange()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                designer.Properties["Count"] = 3;
                designer.Properties["Width"] = 2400L;
                // A door given its own width of 700 keeps it, and the 2400 wall stays without an
                // error.
                designer.Doors[0].Width = 700;
                Assert.Equal(700L, Widths(designer)[0]);
                Assert.Equal(string.Empty, designer["Width"]);

                // No room is left for the third door: the wall is widened to give it the least
                // width, and the width is reported.
                designer.Doors[1].Width = 9000;
                // The 9000 asked for door 1 is cut down to 3000 and door 2 gets the least width of
                // 400, so the wall grows to 4045 and reports its width.
                Assert.Equal(new[] { 700L, 3000L, 400L }, Widths(designer));
                Assert.Equal(4045L, designer.Properties["Width"]);
                Assert.NotEqual(string.Empty, designer["Width"]);

                // A new count keeps the doors' own widths and the others share what is left, if
                // any door is left to share it.
                var recounted = new Fiesta();
                recounted.Properties["Width"] = 2400L;
                recounted.Doors[0].Width = 700;
                // Door 0 keeps its own 700 when the count goes to three, and the two new doors
                // share the rest at 877 each. Later, with doors 0 and 1 set to 700 and 900, going
                // back to two doors leaves no door to share what is left, so both widths stay as
                // set.
                recounted.Properties["Count"] = 3;
                Assert.Equal(new[] { 700L, 877L, 877L }, Widths(recounted));
                recounted.Doors[1].Width = 900;
                recounted.Properties["Count"] = 2;
                Assert.Equal(new[] { 700L, 900L }, Widths(recounted));
            }
        }

        /// <summary>
        /// Adds an option that the sliding model lacks, so the option helper must look it up on the
        /// derived type.
        /// </summary>
        private class CornerModel : ProjectModel.SlidingModel
        {
            public object Note { get; set; }
        }

        [Fact]
        public void OptionsAreFoundOnTheTypeThatDeclaresThemAndTakeAnyValueTheyHold()
        {
            // The helper is given two models. Width is found on the corner model through its base
            // type and Note on the corner model itself. Each takes a value of its own runtime
            // type, here a long and an int.
            var options = new Gardano.Business.Property.PropertyHelper(new object[] { new ProjectModel.ColorModel(), new CornerModel { Width = 1600 } });

            options["Width"] = 1700L;
            options["Note"] = 5;
            Assert.Equal(new object[] { 1700L, 5 }, new[] { options["Width"], options["Note"] });
        }
    
        [Fact]
        public void EveryLineStartsANewProjectWithoutWarnings()
        {
            using (new Database())
            {
                // Every concrete designer line is created in turn, and there are twelve of them.
                var lines = TypeHelper.SubTypes(typeof(Zendetor.ViewModels.Designer.Project.ProjectViewModel)).Where(type => !type.IsAbstract).ToArray();
                Assert.Equal(12, lines.Length);
                foreach (var line in lines)
                {
                    var designer = (Zendetor.ViewModels.Designer.Project.ProjectViewModel)Activator.CreateInstance(line);
                    // Lines without a WidthTrack option start with two doors and lines with one
                    // start with one door. No line starts with a warning.
                    Assert.Equal(designer.Properties["WidthTrack"] == null ? 2 : 1, designer.Doors.Count);
                    Assert.Empty(Warnings(designer));
                }
            }
        }

        [Fact]
        public void JoinsDivideMoveAlignAndMerge()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                // Dividing the first panel of door 0 once and the first panel of door 1 twice
                // gives 2 and 3 panels. Door 1's joins sit at 788 and 1576, a third and two thirds
                // of the way.
                designer.Doors[0].Forms[0].IsSelected = true;
                designer.AppendCommand.Execute(null);
                Unselect(designer);
                designer.Doors[1].Forms[0].IsSelected = true;
                designer.AppendCommand.Execute(null);
                designer.AppendCommand.Execute(null);
                Assert.Equal(new[] { 2, 3 }, designer.Doors.Select(door => door.Forms.Count));
                Assert.Equal(new[] { 788L, 1576L }, designer.Doors[1].Profiles.Select(join => join.Section.PointA.Y));

                // Mirroring along Y while door 1's joins are still selected puts their start
                // points at X 271 and 542.
                designer.SymetricCommand.Execute("Y");
                Assert.Equal(new[] { 271L, 542L }, designer.Doors[1].Profiles.Select(join => join.Section.PointA.X));

                // Remove takes door 1's selected joins away, leaving one panel there, which is
                // then divided again.
                designer.RemoveCommand.Execute(null);
                Assert.Equal(new[] { 2, 1 }, designer.Doors.Select(door => door.Forms.Count));
                designer.Doors[1].Forms[0].IsSelected = true;
                designer.AppendCommand.Execute(null);

                Unselect(designer);
                var moved = designer.Doors[0].Profiles[0];
                // A join is moved between IsEdited true and false, so the new section is taken as
                // one edit; afterwards the join sits at Y 800.
                moved.IsEdited = true;
                moved.Section = new Gardano.Section(new Gardano.Point(0, 800), new Gardano.Point(813, 800));
                moved.IsEdited = false;
                Assert.Equal(800L, designer.Doors[0].Profiles[0].Section.PointA.Y);

                designer.Doors[0].Profiles[0].IsSelected = true;
                designer.Doors[1].Profiles[0].IsSelected = true;
                // Aligning the two selected joins to the left brings the end of door 0's join to
                // the same height as the start of door 1's join.
                designer.AlignCommand.Execute("Left");
                Assert.Equal(designer.Doors[1].Profiles[0].Section.PointA.Y, designer.Doors[0].Profiles[0].Section.PointB.Y);

                // Merging horizontally leaves the first join of each door ending at 800.
                designer.MergeCommand.Execute("horizontal");
                Assert.Equal(new[] { 800L, 800L }, designer.Doors.Select(door => door.Profiles[0].Section.PointB.Y));
            }
        }

        [Fact]
        public void APanelLeftByARemovedJoinTakesTheProductOfThePanelItMostlyCovers()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                designer.Doors[0].Forms[0].IsSelected = true;
                designer.AppendCommand.Execute(null);
                Unselect(designer);
                var join = designer.Doors[0].Profiles[0];
                join.IsEdited = true;
                // The join is moved to 1300, and the panel whose points reach at most 1300 is
                // given the decor board.
                join.Section = new Gardano.Section(new Gardano.Point(0, 1300), new Gardano.Point(813, 1300));
                join.IsEdited = false;
                var upper = designer.Doors[0].Forms.Single(form => ((FormModel)form).Points.Max(point => point.Y) == 1300);
                upper.IsSelected = true;
                designer.FormCommand.Execute(DecorBoard);

                Unselect(designer);
                designer.Doors[0].Profiles[0].IsSelected = true;
                // Removing the join makes the two panels one. The panel up to 1300 covered more of
                // the door than the panel beyond it, so the single panel keeps the decor board.
                designer.RemoveCommand.Execute(null);
                Assert.Equal(DecorBoard, designer.Doors[0].Forms.Single().Product);
            }
        }

        [Fact]
        public void PickersFillPanelsTurnTheGrainAndChooseProfilesAndColours()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                // Searching "белая" narrows the plate list to the one board of that name. With no
                // panel selected, the glass, group and product commands cannot run.
                designer.Plate.SearchCommand.Execute("белая");
                Assert.Equal(new[] { "ДСП белая" }, designer.Plate.Products.Select(product => product.Name));
                Assert.False(designer.FormCommand.CanExecute(ClearGlass));
                Assert.False(designer.Plate.GroupCommand.CanExecute(null) || designer.Plate.ProductCommand.CanExecute(null));

                designer.Doors[0].Forms[0].IsSelected = true;
                designer.FormCommand.Execute(WhiteBoard);
                designer.OrientationCommand.Execute("X");
                Assert.Equal(WhiteBoard, designer.Doors[0].Forms[0].Product);
                Assert.Equal(Gardano.Models.Orientation.X, designer.Doors[0].Forms[0].Orientation);
                // A new Polo designer accepts the clear glass that Fiesta refused at the start.
                Assert.True(new Polo().FormCommand.CanExecute(ClearGlass));

                designer.AppendCommand.Execute(null);
                // Fiesta's join picker refuses the H25per18 profile but takes H08, which the new
                // join then holds.
                Assert.False(designer.JoinCommand.CanExecute(ProfileH25per18));
                designer.JoinCommand.Execute(ProfileH08);
                Assert.Equal(ProfileH08, designer.Doors[0].Profiles[0].Product);

                // The picker refuses colours 4 and 1 | 8 << 8. Colour 2 is taken and stored in the
                // Color option.
                Assert.False(designer.ColorCommand.CanExecute((short)4));
                Assert.False(designer.ColorCommand.CanExecute((short)(1 | 8 << 8)));
                designer.ColorCommand.Execute((short)2);
                Assert.Equal((short)2, designer.Properties["Color"]);
            }
        }

        [Fact]
        public void WarningsTellWhatToMend()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                designer.Doors[0].Forms[0].IsSelected = true;
                // Turning the white board's grain to X gives exactly one warning, and that warning
                // names the board.
                designer.OrientationCommand.Execute("X");
                Assert.Contains("ДСП белая", Warnings(designer).Single());

                designer.OrientationCommand.Execute("Y");
                designer.AppendCommand.Execute(null);
                designer.JoinCommand.Execute(ProfileH08);
                // With an H08 join and a 6000 wide wall, the warnings name "ProfileH08per16" and
                // the number 400.
                designer.Properties["Width"] = 6000L;
                Assert.Contains(Warnings(designer), warning => warning.Contains("ProfileH08per16"));
                Assert.Contains(Warnings(designer), warning => warning.Contains("400"));

                // Colour 1 | 8 << 8 makes the Additional field report an error until text is
                // written into it.
                designer.Properties["Color"] = (short)(1 | 8 << 8);
                Assert.NotEqual(string.Empty, designer["Additional"]);
                designer.Additional = "RAL 9010";
                Assert.Equal(string.Empty, designer["Additional"]);
            }
        }

        [Fact]
        public void APastedDoorTakesTheCopiedLayout()
        {
            using (new Database())
            {
                var designer = new Fiesta();
                designer.Doors[0].Forms[0].IsSelected = true;
                designer.AppendCommand.Execute(null);
                // The designer is turned into the Gardano project model and then into the Zendetor
                // one, whose doors the sliding core works on using the Fiesta definition.
                var project = (Zendetor.Models.Project.ProjectModel)(ProjectModel)designer;
                var core = new Zendetor.Core.Project.SlidingCore(project, new Zendetor.Core.Description.Board18.LineFiesta16.Definition());

                // Maps a clone of door 0 onto door 1 and rebuilds its panels. Door 1 then gets the
                // same single join, whose line read at 0 gives 1182, and two panels.
                core.DoorPreMapping(project.Doors[1], (DoorModel)((ICloneable)project.Doors[0]).Clone());
                core.FormsPreRaise(project.Doors[1]);

                Assert.Equal(1182L, project.Doors[1].Profiles.Single().Straight.OnY(0));
                Assert.Equal(2, project.Doors[1].Forms.Count);
            }
        }
    }
}
