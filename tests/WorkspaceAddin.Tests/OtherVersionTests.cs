/*
 * Calls Other.SettingsManager directly on a Host workspace, with no wizard. The manager must read
 * a user group's level words from the project. It must refuse a .cof whose Configuration.xml
 * cannot be parsed, yet still write its edited settings into the project. A save whose working
 * folder does not exist must fail.
 */
using System.IO;
using System.IO.Packaging;
using Xunit;
using Other = DRABEVAN.Wizard_PHARMA;

namespace WorkspaceAddin.Tests
{
    /// <summary>
    /// The other version of the settings classes (src/DRABEVAN/Wizard_PHARMA), run on the
    /// stand-in workspace.
    /// </summary>
    public class OtherVersionTests
    {
        [Fact]
        public void LevelWordsAndAnEmptyLevelListAreReadFromTheProject()
        {
            Host host = new Host();
            zenOn.IUserGroup ops = host.Project.Passwords().CreateUserGroup("Ops", 0);
            // The level words are stored as long values on the Ops group just created.
            ops.set_DynProperties("UserGroupLevel0", 4L);
            ops.set_DynProperties("UserGroupLevel1", 1L);
            Other.SettingsManager manager = new Other.SettingsManager(host.Workspace);

            Assert.True(manager.GetProfilFromCorrectProfil(false));
            Assert.Empty(manager.Tab_UserAdministration.UserLevelList);
            // Nothing was written to UserLevelList, so it reads back empty; word 0 holding 4 and
            // word 1 holding 1 must come back as the level numbers 0, 2 and 32, not as the raw
            // words.
            Assert.Equal(new[] { 0, 2, 32 }, manager.Tab_UserAdministration.UserGroups["Ops"]);
        }

        [Fact]
        public void ABrokenCofIsRefusedAndTheEditedSettingsAreSaved()
        {
            Host host = new Host();
            // Configuration.xml holds the single character "<", so it cannot be parsed as XML.
            using (Package package = Package.Open(host.Dir + "cof/Broken.cof", FileMode.Create))
            using (Stream stream = package.CreatePart(new System.Uri("/Configuration.xml", System.UriKind.Relative), "text/xml").GetStream())
                stream.WriteByte((byte)'<');
            Other.SettingsManager manager = new Other.SettingsManager(host.Workspace);
            manager.Tab_GeneralSettings.ConfigurationDirectory = host.Dir + "cof";
            manager.Tab_GeneralSettings.ConfigurationFileName = "Broken";
            manager.Tab_ProjectProperties.Author = "Alice";

            // Reading the broken archive fails, yet the save that follows still writes the edited
            // author into the project.
            Assert.False(manager.GetProfilFromCorrectProfil(true));
            Assert.True(manager.SetProfilToCorrectDestination(2));
            Assert.Equal("Alice", host.Project.get_DynProperties("Author"));
        }

        [Fact]
        public void ASaveThatCannotPutTheCofInPlaceFails()
        {
            Host host = new Host();
            Other.SettingsManager manager = new Other.SettingsManager(host.Workspace);
            // host.Dir + "gone" is never created, so the save has nowhere to put the archive.
            manager.Tab_GeneralSettings.ConfigurationDirectory = host.Dir + "gone";
            manager.Tab_GeneralSettings.ConfigurationFileName = "Gone";

            Assert.False(manager.SetProfilToCorrectDestination(1));
        }
    }
}
