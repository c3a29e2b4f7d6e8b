/*
 * Checks what the wizard shows when it opens and how it handles the working folder. On opening it
 * picks the logo by editor name, lists .cof files from the saved folder, fills default values and
 * copies templates into a temporary working folder. Choosing another folder saves it in
 * GeneralSettings("Test"). Moving through the tabs takes over page values, and cancelling stores
 * the folder again and deletes the working folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkspaceAddin.Tests
{
    public class WizardLoadTests
    {
        /// <summary>
        /// The temporary folder the wizard copies templates into and deletes on close.
        /// </summary>
        private static readonly string workingFolder = Path.GetTempPath() + "/PharmaWorkingFolder543/";

        /// <summary>
        /// Builds the test template name for a kind, for example TScreens.xml, or TReports.xrs
        /// because reports use .xrs.
        /// </summary>
        private static string template(string kind)
        {
            return "T" + kind + (kind == "Reports" ? ".xrs" : ".xml");
        }

        [Theory]
        [InlineData("zenon Editor", true)]
        [InlineData("OEM Studio", false)]
        public void J4_LoadShowsLogoSavedFolderDefaultsAndTemplates(string editor, bool zenonLogo)
        {
            // The editor name decides the logo: "zenon Editor" shows picZenon, and any other name
            // shows picOEM.
            Host host = new Host(editor);
            File.WriteAllText(host.Dir + "cof/Line1.cof", "");
            File.WriteAllText(host.Dir + "cof/Line2.cof", "");
            foreach (string kind in Host.Kinds)
                host.AddTemplate(kind, template(kind));
            host.Run(w =>
            {
                Assert.Equal(zenonLogo, w.Get<PictureBox>("picZenon").Visible);
                Assert.Equal(!zenonLogo, w.Get<PictureBox>("picOEM").Visible);
                Assert.Equal(host.Dir + "cof", w.Text("lblSelectedWorkingFolder"));
                // Sorted because the order the files are listed in is not part of the check.
                Assert.Equal(new[] { "Line1", "Line2" }, w.Items("lstCofFiles").OrderBy(n => n));

                Assert.Equal("5", w.Text("txtLogOutTime"));
                Assert.Equal("<no computer>", w.Text("txtServerName"));
                Assert.Equal("<no computer>", w.Text("txtStandbyName"));
                Assert.True(w.Get<CheckBox>("chkTempLogin").Checked);
                Assert.True(w.Get<CheckBox>("chkDeletingUsers").Checked);
                Assert.False(w.Get<CheckBox>("chkNetworkActive").Checked);
                Assert.Equal(0, w.Get<ComboBox>("cboADAM").SelectedIndex);
                Assert.Equal(0, w.Get<ComboBox>("cboNetworkType").SelectedIndex);

                foreach (string entry in new[] { "Symbols:lstSymbolsXML", "Screens:lstScreensXML", "Reports:lstReportsXML",
                    "DataTypes:lstDatatypesXML", "ColorPalettes:lstColorPalettesXML", "ReactionMatrix:lstReactionMatrixXML" })
                {
                    string kind = entry.Split(':')[0];
                    Assert.Equal(new[] { Path.GetFileNameWithoutExtension(template(kind)) }, w.Items(entry.Split(':')[1]));
                    // Each template listed must also have been copied into the matching
                    // working-folder subfolder.
                    Assert.True(File.Exists(workingFolder + kind + "/" + template(kind)), kind);
                }
                Assert.True(w.Get<Button>("btnScreenImport").Enabled);

                DataGridView levels = w.Get<DataGridView>("dgvUserLevelList");
                // One row for every level from 0 to 127, with each row's key equal to its index.
                Assert.Equal(128, levels.Rows.Count);
                Assert.Equal(127, levels.Rows[127].Cells[0].Value);
            });
        }

        [Fact]
        public void J4_WithoutTheTemplateFolderImportAndExportAreOff()
        {
            Host host = new Host();
            // Removing only the Screens template folder turns off all twelve import and export
            // buttons, not just the screen ones.
            Directory.Delete(host.Templates("Screens"));
            host.Run(w =>
            {
                foreach (string button in new[] { "btnScreenImport", "btnScreenExport", "btnImportDatatypes", "btnExportDatatypes",
                    "btnReactionMatrixImport", "btnReactionMatrixExport", "btnSymbolsImport", "btnSymbolsExport",
                    "btnReportsImport", "btnReportExport", "btnColorPalettesExport", "btnColorPalettesImport" })
                    Assert.False(w.Get<Button>(button).Enabled, button);
            });
        }

        [Fact]
        public void J5_ChoosingTheWorkingFolderListsItsCofFilesAndSavesIt()
        {
            Host host = new Host();
            Directory.CreateDirectory(host.Dir + "other");
            File.WriteAllText(host.Dir + "other/Line9.cof", "");
            host.Run(w =>
            {
                w.Page("Settings");
                w.Click("btnSelectConfigWorkingDirectory");
                Assert.Equal(new[] { "Line9" }, w.Items("lstCofFiles"));
                Assert.Equal(host.Dir + "other", w.Text("lblSelectedWorkingFolder"));
                // The chosen folder is saved at once, not only when the wizard closes.
                Assert.Equal(host.Dir + "other", new GeneralSettings("Test").ConfigurationDirectory);
            }, new Dialogs().Folder(host.Dir + "other"));
        }

        [Fact]
        public void J16_NavigationTakesOverPageValuesAndCloseStoresTheFolderAndCleansUp()
        {
            Host host = new Host();
            bool closed = false;
            host.Run(w =>
            {
                TabControl tabs = w.Get<TabControl>("tabMenu");
                w.Click("btnNext");
                w.Click("btnNext");
                Assert.Equal(2, tabs.SelectedIndex);
                Assert.True(w.Get<Button>("btnBack").Visible);
                w.Type("txtAuthorSettings", "Alice");
                w.Click("btnNext");
                Assert.Equal("Alice", w.Controller.Tab_ProjectProperties.Author);
                // Five more clicks reach index 8, the last tab, where Next is hidden and Finish is
                // enabled.
                for (int i = 3; i < 8; i++)
                    w.Click("btnNext");
                Assert.Equal(8, tabs.SelectedIndex);
                Assert.False(w.Get<Button>("btnNext").Visible);
                Assert.True(w.Get<Button>("btnFinish").Enabled);
                w.Click("btnBack");
                Assert.Equal(7, tabs.SelectedIndex);
                Assert.False(w.Get<Button>("btnFinish").Enabled);

                Assert.True(Directory.Exists(workingFolder));

                // Cleared so the assertion after Run proves that closing writes the folder again.
                new GeneralSettings("Test").ConfigurationDirectory = "";
                w.Form.FormClosed += (s, e) => closed = true;
                w.Click("btnCancel");
            });
            Assert.True(closed);
            // Cancelling closes the form and deletes the temporary working folder.
            Assert.False(Directory.Exists(workingFolder));
            Assert.Equal(host.Dir + "cof", new GeneralSettings("Test").ConfigurationDirectory);
        }
    }
}
