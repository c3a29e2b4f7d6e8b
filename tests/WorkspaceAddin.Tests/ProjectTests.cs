/*
 * Checks that settings move correctly between the wizard, SettingsManager and the project that
 * Host provides. Each test sets values on one side, either project properties or wizard controls,
 * and reads them back on the other. Group levels are stored as four 32-bit words, UserGroupLevel0
 * to UserGroupLevel3, and these tests trace the encoding in both directions. The wizard is driven
 * through Host.Run, whose callback gets w for pages, clicks and typing. A Dialogs object queues
 * answers and records every message box text in the order shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zenOn;

namespace WorkspaceAddin.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void J14_LevelWordsWrittenToAProjectReadBackAsTheSameLevels()
        {
            Host host = new Host();
            SettingsManager manager = new SettingsManager(host.Workspace);
            // Level 40 is bit 8 of the second word (40 - 32 = 8), so Ops should store Level0 = 1
            // (bit 0) and Level1 = 2^8 = 256.
            manager.Tab_UserAdministration.UserGroups.Add("Ops", new[] { 0, 40 });
            // These levels hit both ends of every word: 0, 1 and 31 give 0x80000003 in word 0, and
            // 32, 33 and 63 give the same in word 1. 64 and 95 give 0x80000001 in word 2, and 96
            // and 127 give the same in word 3.
            manager.Tab_UserAdministration.UserGroups.Add("All", new[] { 0, 1, 31, 32, 33, 63, 64, 95, 96, 127 });
            // Level 0 is left out on purpose; the read back below still returns it.
            manager.Tab_UserAdministration.UserGroups.Add("NoZero", new[] { 5 });
            // Destination 2 writes into host.Project, as the reads that follow show.
            Assert.True(manager.SetProfilToCorrectDestination(2));

            IUserGroup ops = host.Project.Passwords().ItemUserGroup("Ops");
            Assert.Equal(1L, ops.get_DynProperties("UserGroupLevel0"));
            Assert.Equal(256L, ops.get_DynProperties("UserGroupLevel1"));
            IUserGroup all = host.Project.Passwords().ItemUserGroup("All");
            Assert.Equal(new[] { 0x80000003L, 0x80000003L, 0x80000001L, 0x80000001L },
                Enumerable.Range(0, 4).Select(i => (long)all.get_DynProperties("UserGroupLevel" + i)));

            // Reading back replaces the UserGroups dictionary with the groups decoded from the
            // project.
            Assert.True(manager.GetProfilFromCorrectProfil(false));
            Dictionary<string, int[]> groups = manager.Tab_UserAdministration.UserGroups;
            Assert.Equal(new[] { 0, 40 }, groups["Ops"]);
            Assert.Equal(new[] { 0, 1, 31, 32, 33, 63, 64, 95, 96, 127 }, groups["All"]);
            Assert.Equal(new[] { 0, 5 }, groups["NoZero"]);
        }
    
        /// <summary>
        /// Template kinds handed to ProfilFromProject; they match the folder names the tests use
        /// with AddTemplate.
        /// </summary>
        private static readonly string[] subdirectories = { "Symbols", "Screens", "Reports", "DataTypes", "ColorPalettes", "ReactionMatrix" };

        /// <summary>
        /// Appends a named element to an indexed project list: the "[-1]" entry gives the current
        /// count, and creating index count + 1 adds an element at zero-based index count, which is
        /// then named. With A and B added, B sits at index 1.
        /// </summary>
        private static void addElement(Project project, string list, string name)
        {
            uint count = (uint)project.get_DynProperties(list + "[-1]");
            project.CreateDynProperty(list + "[" + (count + 1) + "]");
            project.set_DynProperties(list + "[" + count + "].Name", name);
        }

        /// <summary>
        /// Renders the level grid as "level:name" pairs, skipping the grid's blank new-entry row.
        /// </summary>
        private static string levelNames(Wizard w)
        {
            return string.Join(",", w.Get<DataGridView>("dgvGroupLevels").Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));
        }

        [Fact]
        public void J7_LoadingFromTheProjectFillsThePages()
        {
            Host host = new Host();
            Project project = host.Project;
            project.set_DynProperties("Author", "Alice");
            project.set_DynProperties("NetType", 1);
            project.set_DynProperties("NetServer", "srv1");
            project.set_DynProperties("CELTextLen", 300);
            project.set_DynProperties("MinPwLength", 8);
            // Key=name pairs separated by semicolons give names to levels 0 and 5.
            project.set_DynProperties("UserLevelList", "0=Operator;5=Supervisor;");
            addElement(project, "AlarmClasses", "C1");
            addElement(project, "AlarmGroups", "G1");
            // 33 sets bits 0 and 5, so Ops holds levels 0 and 5, which the level grid later shows
            // with the names above.
            project.Passwords().CreateUserGroup("Ops", 0).set_DynProperties("UserGroupLevel0", 33L);
            host.Run(w =>
            {
                w.Page("Settings");
                // One load from the project fills every page, so the checks below span several
                // pages.
                w.Click("btnFromProject");
                Assert.Equal("Line1", w.Text("lblProjectLoaded"));
                Assert.Equal("not selected", w.Text("lblLoadedFileInformation"));
                Assert.Equal("Alice", w.Text("txtAuthorSettings"));
                Assert.Equal("srv1", w.Text("txtServerName"));
                Assert.Equal(1, w.Get<ComboBox>("cboNetworkType").SelectedIndex);
                Assert.Equal("300", w.Text("txtCELTextLen"));
                Assert.Equal("8", w.Text("txtMinPwLength"));
                Assert.Equal(new[] { "C1" }, w.Items("lstAlarmClasses"));
                Assert.Equal(new[] { "G1" }, w.Items("lstAlarmGroups"));
                DataGridView names = w.Get<DataGridView>("dgvUserLevelList");
                // After loading, this grid holds only the levels named in UserLevelList, not the
                // 128 default rows.
                Assert.Equal("0 Operator,5 Supervisor", string.Join(",", names.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value)));
                w.Page("User groups");
                Assert.Equal("Ops", w.Get<DataGridView>("dgvUserGroups").Rows[0].Cells[0].Value);
                // Selecting the group is what fills dgvGroupLevels with its levels.
                w.ClickCell("dgvUserGroups", 0, 0);
                Assert.Equal("0:Operator,5:Supervisor", levelNames(w));
            });
        }

        [Fact]
        public void J14_SavingInTheCurrentProjectWritesEverything()
        {
            Host host = new Host();
            Project project = host.Project;
            addElement(project, "AlarmClasses", "C1");
            // The directory part of each path is the template kind and the file name is the
            // template placed in it.
            string[] templates = { "Screens/Main.xml", "DataTypes/Batch.xml", "ColorPalettes/Pal.xml", "ReactionMatrix/Rm.xml", "Symbols/Sym.xml", "Reports/Audit.xrs" };
            foreach (string template in templates)
                host.AddTemplate(Path.GetDirectoryName(template), Path.GetFileName(template));
            // The single Yes answers the override confirmation checked at the end.
            Dialogs dialogs = new Dialogs().Answer(DialogResult.Yes);
            host.Run(w =>
            {
                w.Page("Project properties");
                w.Type("txtAuthorSettings", "Alice");
                w.Get<CheckBox>("chkNetworkActive").Checked = true;
                w.Type("txtServerName", "srv1");
                w.Type("txtStandbyName", "srv2");
                w.Page("User administration");
                w.Type("txtMinPwLength", "8");
                // Row 5 is level 5; naming it here makes it show up as ";5=Supervisor;" in
                // UserLevelList.
                w.Get<DataGridView>("dgvUserLevelList").Rows[5].Cells[1].Value = "Supervisor";
                w.Page("User groups");
                // A group typed into the new row gets level 0 on its own; adding 40 makes the
                // words 1, 256, 0, 0.
                w.Edit("dgvUserGroups", w.Get<DataGridView>("dgvUserGroups").NewRowIndex, 0, "Ops");
                w.ClickCell("dgvUserGroups", 0, 0);
                w.Edit("dgvGroupLevels", w.Get<DataGridView>("dgvGroupLevels").NewRowIndex, 0, "40");
                w.Page("Audit Trail/ Alarms");
                foreach (string name in new[] { "C1", "C2" })
                {
                    w.Type("txtAlarmClassName", name);
                    w.Click("btnAlarmClassesAdd");
                }
                w.Type("txtAlarmGroupName", "G1");
                w.Click("btnAlarmGroupsAdd");
                w.Page("Templates I");
                // The prefix names the list box (note "Datatypes" against the "DataTypes" folder)
                // and the suffix is the item; double-clicking adds the selected template to what
                // will be imported.
                foreach (string list in new[] { "Screens:Main", "Datatypes:Batch", "ColorPalettes:Pal", "ReactionMatrix:Rm" })
                {
                    w.Select("lst" + list.Split(':')[0] + "XML", list.Split(':')[1]);
                    w.DoubleClick("lst" + list.Split(':')[0] + "XML");
                }
                w.Page("Templates II");
                foreach (string list in new[] { "Symbols:Sym", "Reports:Audit" })
                {
                    w.Select("lst" + list.Split(':')[0] + "XML", list.Split(':')[1]);
                    w.DoubleClick("lst" + list.Split(':')[0] + "XML");
                }
                w.Page("Finish");
                w.Click("btnSaveConfigInCurrentProject");
                Assert.Equal("Configuration settings and templates imported into the current Project successful!", w.Text("lblMessage"));
            }, dialogs);

            Assert.Equal("Alice", project.get_DynProperties("Author"));
            // The checked network box is stored as 1.
            Assert.Equal(1, project.get_DynProperties("NetActive"));
            Assert.Equal("srv2", project.get_DynProperties("NetSB"));
            Assert.Equal(8, project.get_DynProperties("MinPwLength"));
            Assert.Contains(";5=Supervisor;", (string)project.get_DynProperties("UserLevelList"));
            IUserGroup ops = project.Passwords().ItemUserGroup("Ops");
            Assert.Equal(new object[] { 1L, 256L, 0L, 0L }, Enumerable.Range(0, 4).Select(i => ops.get_DynProperties("UserGroupLevel" + i)));
            // The project already held C1, and adding C1 again on the page does not create a
            // second C1.
            Assert.Equal(new[] { "C1", "C2" }, project.Lists["AlarmClasses"]);
            Assert.Equal(new[] { "G1" }, project.Lists["AlarmGroups"]);
            Func<ImportList, string> imported = list => string.Join(",", list.Files.Select(Path.GetFileName));
            Assert.Equal("Main.xml", imported(project.DynPictures()));
            Assert.Equal("Batch.xml", imported(project.VarTypes()));
            Assert.Equal("Pal.xml", imported(project.ColorPalettes()));
            Assert.Equal("Rm.xml", imported(project.Remas()));
            Assert.Equal("Sym.xml", imported(project.Symbols));
            // Reports are copied as files into the TP_PRINT module folder rather than into an
            // import list.
            Assert.True(File.Exists(project.get_ModulePath(tpModulePaths.TP_PRINT) + "/Audit.xrs"));
            Assert.Equal(new[] { "Are you sure to override the project not selected ?" }, dialogs.Messages);
        }

        [Fact]
        public void J15_SavingInANewProjectNeedsAFreeName()
        {
            Host host = new Host();
            Dialogs dialogs = new Dialogs();
            host.Run(w =>
            {
                w.Page("Project properties");
                w.Type("txtAuthorSettings", "Alice");
                w.Page("Finish");
                // Without a name the click only shows a message and creates no project.
                w.Click("btnSaveConfigInNewProject");
                Assert.Single(host.Workspace.Projects);

                w.Type("txtNewProjectName", "Line2");
                w.Click("btnSaveConfigInNewProject");
                Assert.Equal("New project with all settings successful created!", w.Text("lblMessage"));
                // On success the name box is cleared, so the repeat below has to type the name
                // again.
                Assert.Equal("", w.Text("txtNewProjectName"));

                w.Type("txtNewProjectName", "Line2");
                // Line2 now exists, so this click is refused with a message.
                w.Click("btnSaveConfigInNewProject");
            }, dialogs);
            Project created = host.Workspace.Projects.Single(p => p.Name == "Line2");
            Assert.Same(created, host.Workspace.ActiveDocument);
            Assert.True(Directory.Exists(created.Folder));
            Assert.Equal("Alice", created.get_DynProperties("Author"));
            // The settings went only into the new project; the original one is left unchanged.
            Assert.Equal("", host.Project.get_DynProperties("Author"));
            Assert.Equal(2, host.Workspace.Projects.Count);
            Assert.Equal(new[] { "Please select a  project name!", "Project with the name Line2 already exists. Please try another name." }, dialogs.Messages);
        }

        [Fact]
        public void UserLevelListTextIsWrittenAndReadAsKeyEqualsName()
        {
            Host host = new Host();
            SettingsManager manager = new SettingsManager(host.Workspace);
            manager.Tab_UserAdministration.UserLevelList.Add(0, "Operator");
            manager.Tab_UserAdministration.UserLevelList.Add(12, "Admin");
            Assert.True(manager.SetProfilToCorrectDestination(2));
            Assert.Equal("0=Operator;12=Admin;", host.Project.get_DynProperties("UserLevelList"));

            // The empty segment between ";;" is skipped and the last pair is read without a
            // trailing semicolon; the earlier 0 and 12 entries are replaced.
            host.Project.set_DynProperties("UserLevelList", "3=Shift;;7=Lead");
            Assert.True(manager.GetProfilFromCorrectProfil(false));
            Assert.Equal(new Dictionary<int, string> { { 3, "Shift" }, { 7, "Lead" } }, manager.Tab_UserAdministration.UserLevelList);
        }

        [Fact]
        public void CreateNewAlarmTypeAppendsANewNameOnly()
        {
            Host host = new Host();
            addElement(host.Project, "AlarmGroups", "A");
            addElement(host.Project, "AlarmGroups", "B");
            ProfilFromProject profil = new ProfilFromProject(host.Dir, subdirectories);
            // Gives the profile the workspace before any call that writes to the project.
            profil.InitZenonWorkspace(host.Workspace);

            // The first argument picks the list: 1 for AlarmClasses, 2 for AlarmGroups and 3 for
            // AlarmAreas, while 4 returns false. A name already in that list returns false, but
            // the same name in another list is accepted.
            Assert.True(profil.CreateNewAlarmType(2, "C"));
            Assert.False(profil.CreateNewAlarmType(2, "A"));
            Assert.True(profil.CreateNewAlarmType(1, "A"));
            Assert.True(profil.CreateNewAlarmType(3, "Hall"));
            Assert.False(profil.CreateNewAlarmType(4, "X"));
            Assert.Equal(new[] { "A", "B", "C" }, host.Project.Lists["AlarmGroups"]);
            Assert.Equal("C", host.Project.get_DynProperties("AlarmGroups[2].Name"));
            Assert.Equal(new[] { "A" }, host.Project.Lists["AlarmClasses"]);
            Assert.Equal(new[] { "Hall" }, host.Project.Lists["AlarmAreas"]);
        }

        [Fact]
        public void TemplatesAreCollectedOnlyFromTheWorkingFolderAndARepeatAsksFirst()
        {
            Host host = new Host();
            SettingsManager manager = new SettingsManager(host.Workspace);
            // Creates the working folder together with the kind subfolders that the writes below
            // rely on.
            Assert.True(manager.CreateWorkingFolder());
            try
            {
                File.WriteAllText(manager.GetWorkingFolder() + "/Screens/Main.xml", "<Screens/>");
                File.WriteAllText(manager.GetWorkingFolder() + "/Reports/Audit.xrs", "<Reports/>");
                File.WriteAllText(manager.GetWorkingFolder() + "/Reports/Other.xml", "<Reports/>");
                // Answers are used in order: No to the first replace question and Yes to the
                // second.
                Dialogs dialogs = new Dialogs().Answer(DialogResult.No).Answer(DialogResult.Yes);
                dialogs.During(() =>
                {
                    manager.AddXMLToProjectCollection("Screens", "Main");
                    // The first add took Main; this repeat asks, and No keeps the existing entry.
                    manager.AddXMLToProjectCollection("Screens", "Main");
                    // This time the answer is Yes, which replaces the entry, so the project still
                    // gets only one Main.
                    manager.AddXMLToProjectCollection("Screens", "Main");
                    // A template with no file is skipped without a message.
                    manager.AddXMLToProjectCollection("Screens", "Missing");
                    manager.AddXMLToProjectCollection("Reports", "Audit");
                    // Only .xrs files count as reports, so Other.xml never reaches the report
                    // folder.
                    manager.AddXMLToProjectCollection("Reports", "Other");
                    manager.AddXMLToProjectCollection("Unknown", "Main");
                });
                Assert.Equal(new[] { "Main already exists. Do you want to replace it?", "Main already exists. Do you want to replace it?" }, dialogs.Messages);

                Assert.True(manager.SetProfilToCorrectDestination(2));
                Assert.Equal(new[] { "Main.xml" }, host.Project.DynPictures().Files.Select(Path.GetFileName));
                string reports = host.Project.get_ModulePath(tpModulePaths.TP_PRINT);
                Assert.Equal(new[] { "Audit.xrs" }, Directory.GetFiles(reports).Select(Path.GetFileName));
            }
            finally
            {
                // Removes the working folder even when an assertion above fails.
                manager.DeleteWorkingFolder();
            }
        }
    }
}
