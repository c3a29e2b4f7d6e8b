/*
 * Exercises single wizard pages through Host.Run and the Wizard helper. Tests type into fields,
 * click buttons, press keys and raise control events by name, then read the controls, the settings
 * objects on w.Controller, the files on disk and the messages Dialogs collected. They pin down
 * which fields switch others on and off and which limits apply when a field is left. They also
 * check that names are not added twice and that a page hands its values to its settings object
 * when it is left. Finally, they cover how templates move between the template folders, the
 * project lists and the working folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkspaceAddin.Tests
{
    public class PageTests
    {
        [Fact]
        public void J11_AlarmNamesAreAddedOnceByButtonOrEnterAndRemoved()
        {
            Dialogs dialogs = new Dialogs();
            new Host().Run(w =>
            {
                w.Page("Audit Trail/ Alarms");
                // Each name goes to the group list by button and to the class list by Enter, so
                // both ways are checked. The second "A" and the empty name each add nothing and
                // give one message per list, group first.
                foreach (string name in new[] { "A", "B", "A", "" })
                {
                    w.Type("txtAlarmGroupName", name);
                    w.Click("btnAlarmGroupsAdd");
                    w.Type("txtAlarmClassName", name);
                    w.Key("txtAlarmClassName", '\r');
                }
                Assert.Equal(new[] { "A", "B" }, w.Items("lstAlarmGroups"));
                Assert.Equal(new[] { "A", "B" }, w.Items("lstAlarmClasses"));

                // Now the ways are swapped: Enter on the group field with the existing "B" is
                // refused, while the button adds "C" to the classes.
                w.Type("txtAlarmGroupName", "B");
                w.Key("txtAlarmGroupName", '\r');
                w.Type("txtAlarmClassName", "C");
                w.Click("btnAlarmClassesAdd");
                // Removing works on the entry selected in each list.
                w.Select("lstAlarmGroups", "A");
                w.Click("btnAlarmGroupRemove");
                w.Select("lstAlarmClasses", "B");
                w.Click("btnAlarmClassesRemove");
                Assert.Equal(new[] { "B" }, w.Items("lstAlarmGroups"));
                Assert.Equal(new[] { "A", "C" }, w.Items("lstAlarmClasses"));
            }, dialogs);
            // Messages come in the order the refusals happened: the duplicate A for group and then
            // class, the empty name for group and then class, and finally the duplicate B group.
            Assert.Equal(new[] {
                "Alarm group with the name A already exist. Please enter another name!",
                "Alarm class with the name A already exist. Please enter another name!",
                "Please enter a name for the new alarm group!",
                "Please enter a name for the new alarm class!",
                "Alarm group with the name B already exist. Please enter another name!" }, dialogs.Messages);
        }

        [Fact]
        public void J16_PageButtonsFollowThePageBeingOpened()
        {
            new Host().Run(w =>
            {
                TabControl tabs = w.Get<TabControl>("tabMenu");
                int last = tabs.TabPages.Count - 1;
                for (int page = 0; page <= last; page++)
                {
                    // .NET Framework raises Selecting while SelectedIndex still holds the page
                    // being left; here that is the page two steps away.
                    tabs.SelectedIndex = page < 2 ? page + 2 : page - 2;
                    // The event carries the target page while SelectedIndex points elsewhere, so
                    // the buttons must follow the event's page. Pages 0 and 1 set SelectedIndex to
                    // 2 and 3, so the loop needs at least four pages.
                    w.Raise("tabMenu", "OnSelecting", new TabControlCancelEventArgs(tabs.TabPages[page], page, false, TabControlAction.Selecting));
                    // Back shows on every page but the first and Next on every page but the last,
                    // while Finish is enabled only on the last.
                    Assert.Equal(page > 0, w.Get<Button>("btnBack").Visible);
                    Assert.Equal(page < last, w.Get<Button>("btnNext").Visible);
                    Assert.Equal(page == last, w.Get<Button>("btnFinish").Enabled);
                }
            });
        }
    
        [Fact]
        public void J8_ProjectPropertiesCopyTheDescriptionAndSwitchTheirFields()
        {
            new Host().Run(w =>
            {
                w.Page("Project properties");
                // Each entry is "label:Settings field:Finish field"; typing into the Settings
                // field must copy the text into the Finish field at once.
                foreach (string field in new[] { "Author:txtAuthorSettings:txtAuthorFinish", "Manager:txtMangerSettings:txtManagerFnish",
                    "Company:txtCompanyNameSettings:txtCompanyNameFinish", "Comment:txtCommentsSettings:txtCommentsFinish" })
                {
                    string[] names = field.Split(':');
                    w.Type(names[1], names[0] + " text");
                    Assert.Equal(names[0] + " text", w.Text(names[2]));
                }

                CheckBox network = w.Get<CheckBox>("chkNetworkActive");
                CheckBox authorization = w.Get<CheckBox>("chkNetworkAuthorization");
                // Checking network enables the server name, the network type and the authorization
                // check box.
                network.Checked = true;
                Assert.True(w.Get<TextBox>("txtServerName").Enabled);
                Assert.True(w.Get<ComboBox>("cboNetworkType").Enabled);
                Assert.True(authorization.Enabled);
                // Authorization is switched on and then off, so that unchecking it must disable
                // the request timeout.
                authorization.Checked = true;
                authorization.Checked = false;
                Assert.False(w.Get<TextBox>("txtRequestTimeout").Enabled);
                authorization.Checked = true;
                Assert.True(w.Get<TextBox>("txtAcknowTimeout").Enabled);
                // Unchecking network disables the network fields and the authorization box, and
                // also the timeouts, even though authorization is still checked.
                network.Checked = false;
                Assert.False(w.Get<TextBox>("txtStandbyName").Enabled);
                Assert.False(w.Get<TextBox>("txtRequestTimeout").Enabled);
                Assert.False(authorization.Enabled);

                CheckBox history = w.Get<CheckBox>("chkHistoryOfChanges");
                history.Checked = true;
                // The detailing level combo box follows the history check box both ways.
                Assert.True(w.Get<ComboBox>("cboHistoryofChangesDetailingLevel").Enabled);
                history.Checked = false;
                Assert.False(w.Get<ComboBox>("cboHistoryofChangesDetailingLevel").Enabled);

                // Keys fall into two kinds here: a letter and a minus sign give true, a digit and
                // backspace give false.
                Assert.True(w.Key("txtRequestTimeout", 'a'));
                Assert.True(w.Key("txtAcknowTimeout", '-'));
                Assert.False(w.Key("txtRequestTimeout", '7'));
                Assert.False(w.Key("txtRequestTimeout", '\b'));
            });
        }

        [Fact]
        public void J9_UserAdministrationKeepsItsRulesAndHandsOverItsValues()
        {
            new Host().Run(w =>
            {
                w.Page("User administration");
                // Leaving txtMinPwLength applies its limits: 25 becomes 20, 7 stays, and a text
                // that is no number is left as typed.
                foreach (string entry in new[] { "25:20", "7:7", "x:x" })
                {
                    w.Type("txtMinPwLength", entry.Split(':')[0]);
                    w.Raise("txtMinPwLength", "OnLeave", EventArgs.Empty);
                    Assert.Equal(entry.Split(':')[1], w.Text("txtMinPwLength"));
                }
                // A negative length becomes 0, which is also the value handed over at the end.
                w.Type("txtMinPwLength", "-3");
                w.Raise("txtMinPwLength", "OnLeave", EventArgs.Empty);
                Assert.Equal("0", w.Text("txtMinPwLength"));
                // txtPWValid answers a letter the same way the timeout fields do.
                Assert.True(w.Key("txtPWValid", 'a'));

                // cboADAM index 2 enables the three directory fields and index 1 disables them;
                // index 1 is what gets handed over as UseActiveDirectory.
                ComboBox storage = w.Get<ComboBox>("cboADAM");
                storage.SelectedIndex = 2;
                Assert.True(w.Get<TextBox>("txtADAM").Enabled && w.Get<TextBox>("txtADAMUser").Enabled && w.Get<TextBox>("txtADAMPwd").Enabled);
                storage.SelectedIndex = 1;
                Assert.False(w.Get<TextBox>("txtADAM").Enabled || w.Get<TextBox>("txtADAMUser").Enabled || w.Get<TextBox>("txtADAMPwd").Enabled);

                // Unchecking TempLogin enables the disabled-button style; checking it again
                // disables that box but keeps index 2, which is handed over.
                CheckBox tempLogin = w.Get<CheckBox>("chkTempLogin");
                tempLogin.Checked = false;
                Assert.True(w.Get<ComboBox>("cboDisabledButtonStyle").Enabled);
                w.Get<ComboBox>("cboDisabledButtonStyle").SelectedIndex = 2;
                tempLogin.Checked = true;
                Assert.False(w.Get<ComboBox>("cboDisabledButtonStyle").Enabled);

                w.Get<CheckBox>("chkAutoLogout").Checked = true;
                w.Type("txtLogOutTime", "9");
                // Names the level in row 5 of the user level grid.
                w.Edit("dgvUserLevelList", 5, 1, "Supervisor");
                // Moving to the next page hands this page's values to
                // Controller.Tab_UserAdministration, which is read below.
                w.Page("User groups");
                UserAdministration settings = w.Controller.Tab_UserAdministration;
                Assert.Equal(0, settings.MinPwLength);
                Assert.Equal(1, settings.UseActiveDirectory);
                Assert.True(settings.AutoLogout);
                Assert.Equal(9, settings.AutoLogoutTime);
                Assert.True(settings.TempLogin);
                Assert.Equal(2, settings.DisabledButtonStyle);
                // The level list has 128 entries even though only one was named, and the edited
                // name sits at index 5.
                Assert.Equal(128, settings.UserLevelList.Count);
                Assert.Equal("Supervisor", settings.UserLevelList[5]);
            });
        }

        [Fact]
        public void J11_CelSwitchesTextLengthAndLoggingChoices()
        {
            new Host().Run(w =>
            {
                w.Page("Audit Trail/ Alarms");
                string[] dependents = { "chkCELSpontan", "chkCELSysMsgPrint", "chkCELPokeAck", "cboRecipeChangeToCEL",
                    "cboRecipeWriteToCEL", "txtCelMemCount", "cboCelOnlyStack", "chkSaveCelStack" };
                // Setting Checked to the value it already has raises no CheckedChanged, so the box
                // is flipped first. Whatever state it started in, the last change event then
                // reports it unchecked.
                CheckBox admin = w.Get<CheckBox>("chkCELAdminActive");
                admin.Checked = !admin.Checked;
                admin.Checked = false;
                // With the CEL admin box off every dependent is disabled; switched on again, all
                // of them are enabled.
                Assert.DoesNotContain(dependents, d => w.Get<Control>(d).Enabled);
                admin.Checked = true;
                Assert.All(dependents, d => Assert.True(w.Get<Control>(d).Enabled, d));

                // Leaving txtCELTextLen applies its range: 50 is raised to 127, 2000 is lowered to
                // 1023 and 500 is kept.
                foreach (string entry in new[] { "50:127", "2000:1023", "500:500" })
                {
                    w.Type("txtCELTextLen", entry.Split(':')[0]);
                    w.Raise("txtCELTextLen", "OnLeave", EventArgs.Empty);
                    Assert.Equal(entry.Split(':')[1], w.Text("txtCELTextLen"));
                }
                w.Type("txtCelMemCount", "250");
                w.Get<ComboBox>("cboCelOnlyStack").SelectedIndex = 1;
                w.Get<ComboBox>("cboRecipeWriteToCEL").SelectedIndex = 2;
                w.Get<CheckBox>("chkAlarmCELAcknowledge").Checked = false;
                w.Get<CheckBox>("chkEditSignature").Checked = true;
                // btnNext leaves the page and hands its values to Controller.Tab_CelAlarm.
                w.Click("btnNext");
                CelAlarms settings = w.Controller.Tab_CelAlarm;
                Assert.Equal(500, settings.CELTextLen);
                Assert.Equal(250, settings.CELMemCount);
                Assert.Equal(1, settings.CelOnlyStack);
                Assert.Equal(2, settings.RecipeWriteToCEL);
                Assert.False(settings.AlarmCELAcknowledge);
                Assert.True(settings.EditSignature);
            });
        }

        [Fact]
        public void J12_TemplatesAreImportedExportedListedAndDeleted()
        {
            // The template folders start with Screens/Main.xml and DataTypes/Batch.xml; as a later
            // read shows, Main.xml holds "<Screens>Main.xml</Screens>".
            Host host = new Host();
            host.AddTemplate("Screens", "Main.xml");
            host.AddTemplate("DataTypes", "Batch.xml");
            string source = host.Dir + "source/";
            Directory.CreateDirectory(source);
            File.WriteAllText(source + "New.xml", "<Screens>new</Screens>");
            File.WriteAllText(source + "Main.xml", "<Screens>changed</Screens>");
            Directory.CreateDirectory(host.Dir + "export");
            // Dialogs supplies, in order: the file for each of three imports, with No and then Yes
            // for the two that meet an existing Main.xml, the export folder, and Yes to the two
            // deletes.
            Dialogs dialogs = new Dialogs()
                .Files(source + "New.xml")
                .Files(source + "Main.xml").Answer(DialogResult.No)
                .Files(source + "Main.xml").Answer(DialogResult.Yes)
                .Folder(host.Dir + "export")
                .Answer(DialogResult.Yes)
                .Answer(DialogResult.Yes);
            // Working folder copy of the templates; deleting a template must remove it here as
            // well.
            string working = Path.GetTempPath() + "/PharmaWorkingFolder543/";
            host.Run(w =>
            {
                w.Page("Templates I");
                // Importing a file with a new name copies it into the template folder and adds it
                // to the list without asking.
                w.Click("btnScreenImport");
                Assert.Equal(new[] { "Main", "New" }, w.Items("lstScreensXML"));
                Assert.True(File.Exists(host.Templates("Screens") + "/New.xml"));
                // Importing a file named like an existing template asks first, and No keeps the
                // old content.
                w.Click("btnScreenImport");
                Assert.Equal("<Screens>Main.xml</Screens>", File.ReadAllText(host.Templates("Screens") + "/Main.xml"));
                // Yes overwrites the file, and the list still has Main only once.
                w.Click("btnScreenImport");
                Assert.Equal("<Screens>changed</Screens>", File.ReadAllText(host.Templates("Screens") + "/Main.xml"));
                Assert.Equal(new[] { "Main", "New" }, w.Items("lstScreensXML"));

                w.Select("lstScreensXML", "Main");
                // Export copies the selected template into the chosen folder.
                w.Click("btnScreenExport");
                Assert.True(File.Exists(host.Dir + "export/Main.xml"));

                // Adding Main twice leaves it once on the project list, and a double click on the
                // data type list adds as the button does.
                w.Click("btnAddScreensXML");
                w.Click("btnAddScreensXML");
                w.Select("lstDatatypesXML", "Batch");
                w.DoubleClick("lstDatatypesXML");
                Assert.Equal(new[] { "Main" }, w.Items("lstScreensProject"));
                Assert.Equal(new[] { "Batch" }, w.Items("lstDatatypesProject"));

                w.Select("lstScreensProject", "Main");
                // Taking a template off the project list asks first (answered Yes) but leaves the
                // template file in place.
                w.Click("btnDeleteScreensProject");
                Assert.Empty(w.Items("lstScreensProject"));
                Assert.True(File.Exists(host.Templates("Screens") + "/Main.xml"));

                w.Select("lstDatatypesXML", "Batch");
                // Deleting from the template list asks first (answered Yes) and removes the file
                // from both the template folder and the working folder.
                w.Click("btnDeleteDatatypesXML");
                Assert.Empty(w.Items("lstDatatypesXML"));
                Assert.False(File.Exists(host.Templates("DataTypes") + "/Batch.xml"));
                Assert.False(File.Exists(working + "DataTypes/Batch.xml"));
            }, dialogs);
            Assert.Equal(new[] { "Main.xml already exists. Do you want to replace it?", "Main.xml already exists. Do you want to replace it?",
                "Are you sure that you would like delete this template?", "Are you sure that you would like delete this template?" }, dialogs.Messages);
        }
    }
}
