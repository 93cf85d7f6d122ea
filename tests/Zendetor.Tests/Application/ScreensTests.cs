/*
 * Drives the program's screen view models (settings, home shortcuts, the menu and the about box)
 * and checks what each shows or stores. Most tests run inside a Database fixture, a Settings
 * fixture or both, so values written by one screen and read by a fresh instance of another are
 * removed again when the block ends. The expired-trial test rewrites the stored licence through
 * Expire before it builds a second menu, so the order of those steps matters.
 */
using System;
using System.Linq;
using Zendetor.Core;
using Zendetor.Models.Register;
using Zendetor.ViewModels.About;
using Zendetor.ViewModels.Config;
using Zendetor.ViewModels.Menu;
using Xunit;
using Fala = Zendetor.ViewModels.Designer.Project.Frame10.LineFala.ProjectViewModel;
using HomeShortcuts = Zendetor.ViewModels.Home.Shortcut.ShortcutViewModel;
using Inter = Zendetor.ViewModels.Designer.Project.Inter.LineInter.ProjectViewModel;

namespace Zendetor.Tests.Application
{
    /// <summary>
    /// Joining the "Program" collection makes xUnit run these tests one after another with the
    /// other classes in it, because they all change process-wide state such as the data directory,
    /// the thread culture and the shared memory cache.
    /// </summary>
    [Collection("Program")]
    public class ScreensTests
    {
        /// <summary>
        /// Each call builds a fresh settings screen, so a value read from a second call was loaded
        /// from storage rather than kept in memory. IsFocus is set as it would be when the screen
        /// is shown.
        /// </summary>
        private static ConfigViewModel Settings()
        {
            return new ConfigViewModel { IsFocus = true };
        }

        private static void Expire()
        {
            // Reads the stored licence, moves its activation twenty days back and writes it back,
            // which the menu test then treats as an expired trial.
            var license = LicenseCore.Details();
            license.Activation = DateTime.Now.AddDays(-20);
            new Zendetor.ComponentModel.RegisterModelBinder(typeof(LicenseModel)).Serialize(license);
        }

        [Fact]
        public void TheDistributorIsSavedAndShownAgain()
        {
            using (new Settings())
            {
                var settings = Settings();
                settings.Distributor.Name = "Szafy Sp.";
                settings.Distributor.Phone = "12 345 67 89";
                settings.Distributor.SaveCommand.Execute(null);

                // A second screen must show the values saved by the first.
                var again = Settings().Distributor;
                Assert.Equal(new[] { "Szafy Sp.", "12 345 67 89" }, new[] { again.Name, again.Phone });
            }
        }

        [Fact]
        public void OnlyAConfiguredLanguageIsChosenAndTheNextStartReadsIt()
        {
            using (new Settings())
            {
                var language = Settings().Language;
                Assert.Equal(new[] { "en", "ru" }, language.Languages);

                // "de" is not among the offered languages, so nothing is stored and the stored
                // language stays null. "ru" is offered and is stored at once, without any save
                // command.
                language.Language = "de";
                Assert.Null(ConfigCore.Language());
                language.Language = "ru";
                Assert.Equal("ru", ConfigCore.Language());
                Assert.Equal("ru", Settings().Language.Language);
            }
        }

        [Fact]
        public void HomeListsTheLinesChosenInTheSettingsByGroup()
        {
            using (new Database())
            using (new Settings())
            {
                // With nothing chosen yet, home shows every line: five groups holding twelve lines
                // between them.
                var defaults = new HomeShortcuts().Groups;
                Assert.Equal(new[] { "Board 18", "Frame 10", "Frame 18", "Galaxy", "Inter" }, defaults.Select(group => group.Name));
                Assert.Equal(12, defaults.Sum(group => group.Projects.Count));

                var shortcuts = Settings().Shortcut;
                foreach (var line in shortcuts.Groups.SelectMany(group => group.Projects).Where(line => line.Name == "Fala" || line.Name == "Inter"))
                    line.IsUsed = true;
                // Only Fala and Inter are marked as used before the save, so home then lists just
                // those two, each under its own group, and the settings screen reads back the same
                // choice.
                shortcuts.SaveCommand.Execute(null);

                var home = new HomeShortcuts().Groups;
                Assert.Equal(new[] { "Frame 10: Fala", "Inter: Inter" }, home.SelectMany(group => group.Projects.Select(line => group.Name + ": " + line.Name)));
                Assert.Equal(new[] { "Fala", "Inter" }, Settings().Shortcut.Groups.SelectMany(group => group.Projects).Where(line => line.IsUsed).Select(line => line.Name));
            }
        }

        [Fact]
        public void AShortcutStartsTheLinesDesignerWithANewProject()
        {
            using (new Database())
            using (new Settings())
            {
                // Create returns the designer of the requested line, already holding one door of a
                // new project.
                var designer = MenuViewModel.Create(typeof(Inter));
                Assert.IsType<Inter>(designer);
                Assert.Equal(1, designer.Doors.Count);
            }
        }

        [Fact]
        public void AboutShowsProductCompanyAndVersion()
        {
            var about = new AboutViewModel { IsFocus = true };
            Assert.Equal(new[] { "Zendetor", "Zendetor", "1.0.0.0" }, new[] { about.Product, about.Company, about.Version });
        }

        [Fact]
        public void AtStartAnExpiredTrialOffersOnlyTheLicence()
        {
            using (new Database())
            using (new Settings())
            {
                // A new menu opens on home with home focused. Showing the catalogue moves both the
                // current screen and the focus.
                var menu = new MenuViewModel();
                Assert.Same(menu.Home, menu.Current);
                Assert.True(menu.Home.IsFocus);
                menu.ShowCommand.Execute(menu.Catalog);
                Assert.Same(menu.Catalog, menu.Current);
                Assert.False(menu.Home.IsFocus);

                Expire();
                // After Expire the menu opens on the licence screen, only that screen can be
                // shown, and Create refuses to open a designer by returning null.
                menu = new MenuViewModel();
                Assert.Same(menu.License, menu.Current);
                Assert.False(menu.ShowCommand.CanExecute(menu.Catalog));
                Assert.False(menu.ShowCommand.CanExecute(menu.Home));
                Assert.True(menu.ShowCommand.CanExecute(menu.License));
                Assert.Null(MenuViewModel.Create(typeof(Fala)));

                // A number only typed into the licence screen (never registered) opens nothing.
                menu.License.License = new Zendetor.License.LicenseNumber("AAAAA-AAAAA-AAAAA-AAAAA-AAAAA-AAAAA");
                Assert.False(menu.ShowCommand.CanExecute(menu.Home));
            }
        }
    }
}
