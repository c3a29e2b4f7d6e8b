/*
 * Tests loading and saving .cof configuration archives through the wizard. Fixtures write an Open
 * Packaging Conventions package holding Configuration.xml and template parts into Host.Dir +
 * "cof". Host.Run opens the wizard and hands each test a Wizard helper that switches pages, types,
 * clicks and reads controls, while Dialogs answers questions and collects the messages shown.
 * Loading must fill every page from the XML and list the templates the archive carries. Saving
 * must write Configuration.xml plus only the templates on the project lists, ask before replacing
 * an archive, and refuse to save without a name or a working folder.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WorkspaceAddin.Tests
{
    public class ConfigurationFileTests
    {
        /// <summary>
        /// Configuration.xml laid out as the wizard writes it (one space per level), read
        /// positionally by the loader.
        /// </summary>
        private const string configuration = @"<?xml version=""1.0"" encoding=""utf-8""?>
<!--Project configuration-->
<Configuration>
 <ProjectProperties>
  <ProjectDescription>
   <Author>Alice</Author>
   <Manager>Max</Manager>
   <Company>ACME</Company>
   <Comment>Line one</Comment>
  </ProjectDescription>
  <Network>
   <NetActive>True</NetActive>
   <NetServer>srv1</NetServer>
   <NetSB>srv2</NetSB>
   <NetType>1</NetType>
  </Network>
  <NetworkAuthorization>
   <NetTokenActive>True</NetTokenActive>
   <NetTokenQuestion>30</NetTokenQuestion>
   <NetTokenQuit>40</NetTokenQuit>
  </NetworkAuthorization>
  <HistoryOfChanges>
   <ChangeLogAktiv>True</ChangeLogAktiv>
   <ChangeLogState>1</ChangeLogState>
  </HistoryOfChanges>
 </ProjectProperties>
 <CELAndAlarm>
  <ChronologicEventListAndAlarmMessageList>
   <CELAdminActive>False</CELAdminActive>
   <CELSpontan>False</CELSpontan>
   <CELSysMsgPrint>True</CELSysMsgPrint>
   <EditSignature>True</EditSignature>
   <CELLongDynLimits>True</CELLongDynLimits>
   <CELTextLen>500</CELTextLen>
  </ChronologicEventListAndAlarmMessageList>
  <DataStorageCEL>
   <CELMemCount>250</CELMemCount>
   <SaveCelStack>True</SaveCelStack>
   <CelOnlyStack>1</CelOnlyStack>
  </DataStorageCEL>
  <Logging>
   <AlarmCELAcknowledge>False</AlarmCELAcknowledge>
   <CELPokeAck>True</CELPokeAck>
   <RecipeWriteToCEL>1</RecipeWriteToCEL>
   <RecipeChangeToCEL>1</RecipeChangeToCEL>
  </Logging>
  <AlarmGroups>
   <AlarmGroup>G1</AlarmGroup>
   <AlarmGroup>G2</AlarmGroup>
  </AlarmGroups>
  <AlarmClasses>
   <AlarmClass>C1</AlarmClass>
  </AlarmClasses>
 </CELAndAlarm>
 <UserAdministration>
  <UserAdministrationSettings>
   <DelUser>False</DelUser>
   <MinPwLength>8</MinPwLength>
   <PWValid>90</PWValid>
   <UserTries>4</UserTries>
   <PasswordTries>5</PasswordTries>
  </UserAdministrationSettings>
  <UserAdministrationStorage>
   <UseActiveDirectory>2</UseActiveDirectory>
   <ADAM>adam1</ADAM>
   <ADAMUser>au</ADAMUser>
   <ADAMPwd>ap</ADAMPwd>
  </UserAdministrationStorage>
  <LogInLogOut>
   <AutoLogout>True</AutoLogout>
   <AutoLogoutTime>7</AutoLogoutTime>
   <TempLogin>False</TempLogin>
   <DisabledButtonStyle>1</DisabledButtonStyle>
  </LogInLogOut>
  <UserLevelList>
   <UserLevel>0;Operator</UserLevel>
   <UserLevel>1;Admin</UserLevel>
  </UserLevelList>
  <UserGroups>
   <UserGroup>Ops</UserGroup>
   <UserGroupLevels>
    <UserGroupLevel>0</UserGroupLevel>
    <UserGroupLevel>5</UserGroupLevel>
   </UserGroupLevels>
   <UserGroup>Guests</UserGroup>
   <UserGroupLevels />
   <UserGroup>Admins</UserGroup>
   <UserGroupLevels>
    <UserGroupLevel>0</UserGroupLevel>
    <UserGroupLevel>40</UserGroupLevel>
   </UserGroupLevels>
  </UserGroups>
 </UserAdministration>
</Configuration>";

        /// <summary>
        /// Writes a .cof as .NET Framework writes it: part names joined with "/".
        /// </summary>
        private static void writeCof(string path, params string[] partsAndContents)
        {
            // FileMode.Create replaces any archive already at path, so a test can write a fixture
            // under a name that already exists.
            using (Package package = Package.Open(path, FileMode.Create))
            {
                // partsAndContents alternates a part name and its content; an odd count would make
                // the read of i + 1 run past the end of the array.
                for (int i = 0; i < partsAndContents.Length; i += 2)
                {
                    // Part names must be relative and begin with "/", as Package.CreatePart
                    // requires; every part, the .xrs report included, gets the text/xml content
                    // type.
                    PackagePart part = package.CreatePart(new Uri(partsAndContents[i], UriKind.Relative), "text/xml");
                    byte[] bytes = Encoding.UTF8.GetBytes(partsAndContents[i + 1]);
                    using (Stream stream = part.GetStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        private static string[] parts(string cof)
        {
            // Opened read-only and closed before returning, so a later save by the wizard can
            // replace the file. The names are sorted so the assertions do not depend on the order
            // the package keeps. [Content_Types].xml is not a part, so only the written parts come
            // back.
            using (Package package = Package.Open(cof, FileMode.Open, FileAccess.Read))
                return package.GetParts().Select(p => p.Uri.OriginalString).OrderBy(p => p).ToArray();
        }

        private static string levels(Wizard w, int row)
        {
            // Clicking a row of dgvUserGroups brings that group's levels into dgvGroupLevels. Each
            // level row becomes "level:name", the rows are joined with commas, and the grid's
            // new-row placeholder is left out. For the fixture's first group, levels 0 and 5 give
            // "0:Operator,5:", since only level 0 has a name in UserLevelList.
            w.ClickCell("dgvUserGroups", row, 0);
            return string.Join(",", w.Get<DataGridView>("dgvGroupLevels").Rows.Cast<DataGridViewRow>()
                .Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + ":" + r.Cells[1].Value));
        }

        [Fact]
        public void J6_LoadingACofShowsEveryPageAndItsTemplates()
        {
            Host host = new Host();
            // Besides Configuration.xml, the archive carries one screen, one report and one symbol
            // template and no data type, so lstDatatypesProject must stay empty. The symbol's part
            // name is percent-encoded and must be listed decoded, as "Übersicht A".
            writeCof(host.Dir + "cof/Fixture.cof", "/Configuration.xml", configuration,
                "/Screens/Main.xml", "<Screens/>", "/Reports/Audit.xrs", "<Reports/>", "/Symbols/%C3%9Cbersicht%20A.xml", "<Symbols/>");
            host.Run(w =>
            {
                // The archive appears in lstCofFiles under its name without the .cof extension as
                // soon as the wizard opens, before anything is loaded.
                Assert.Equal(new[] { "Fixture" }, w.Items("lstCofFiles"));
                // A working folder that lost a template folder gets it back.
                Directory.Delete(w.Controller.GetWorkingFolder() + "/Reports", true);
                // Loading works from the Settings page, on the archive selected in lstCofFiles.
                w.Page("Settings");
                w.Select("lstCofFiles", "Fixture");
                w.Click("btnLoadFromConfigurationFile");

                // The author shows on both the Settings page and the Finish page, so loading must
                // fill both.
                Assert.Equal("Alice", w.Text("txtAuthorSettings"));
                Assert.Equal("Alice", w.Text("txtAuthorFinish"));
                // NetSB fills the standby server field and NetTokenQuit fills the acknowledge
                // timeout; numbers such as ChangeLogState 1 and UseActiveDirectory 2 become combo
                // box indexes.
                Assert.Equal("srv2", w.Text("txtStandbyName"));
                Assert.Equal("40", w.Text("txtAcknowTimeout"));
                Assert.Equal(1, w.Get<ComboBox>("cboHistoryofChangesDetailingLevel").SelectedIndex);
                Assert.False(w.Get<CheckBox>("chkCELAdminActive").Checked);
                Assert.Equal("500", w.Text("txtCELTextLen"));
                Assert.Equal("250", w.Text("txtCelMemCount"));
                // Alarm groups and classes keep the order they have in the XML.
                Assert.Equal(new[] { "G1", "G2" }, w.Items("lstAlarmGroups"));
                Assert.Equal(new[] { "C1" }, w.Items("lstAlarmClasses"));
                Assert.Equal("8", w.Text("txtMinPwLength"));
                Assert.Equal("adam1", w.Text("txtADAM"));
                Assert.Equal(2, w.Get<ComboBox>("cboADAM").SelectedIndex);
                Assert.Equal("7", w.Text("txtLogOutTime"));
                // Two UserLevel entries give two rows; each "level;name" entry is split, so the
                // first row's name cell holds only "Operator".
                Assert.Equal(2, w.Get<DataGridView>("dgvUserLevelList").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("Operator", w.Get<DataGridView>("dgvUserLevelList").Rows[0].Cells[1].Value);
                Assert.Equal("0:Operator,5:", levels(w, 0));
                // The second group has an empty UserGroupLevels element, so its level grid is
                // empty; the third group's level 40 has no name in UserLevelList and shows as
                // "40:".
                Assert.Equal("", levels(w, 1));
                Assert.Equal("0:Operator,40:", levels(w, 2));
                // Each template list shows the part's file name without folder or extension, even
                // for Reports, whose folder was deleted from the working folder before loading.
                Assert.Equal(new[] { "Main" }, w.Items("lstScreensProject"));
                Assert.Equal(new[] { "Audit" }, w.Items("lstReportsProject"));
                Assert.Equal(new[] { "Übersicht A" }, w.Items("lstSymbolsProject"));
                Assert.Empty(w.Items("lstDatatypesProject"));
                // Loading a configuration file does not choose a project, so the label still reads
                // "not selected".
                Assert.Equal("not selected", w.Text("lblProjectLoaded"));
            });
        }

        [Fact]
        public void J6_DoubleClickLoadsAndNoSelectionWarns()
        {
            Host host = new Host();
            writeCof(host.Dir + "cof/Fixture.cof", "/Configuration.xml", configuration);
            Dialogs dialogs = new Dialogs();
            host.Run(w =>
            {
                w.Page("Settings");
                // Nothing is selected in lstCofFiles yet, so the click must load nothing, leave
                // the author empty and raise the one warning asserted after the run.
                w.Click("btnLoadFromConfigurationFile");
                Assert.Equal("", w.Text("txtAuthorSettings"));

                w.Select("lstCofFiles", "Fixture");
                // A double click on the selected archive loads it as the button does and also puts
                // its name into txtConfigFileName.
                w.DoubleClick("lstCofFiles");
                Assert.Equal("Alice", w.Text("txtAuthorSettings"));
                Assert.Equal("Fixture", w.Text("txtConfigFileName"));
            }, dialogs);
            Assert.Equal(new[] { "No configuration file or working folder selected.\r\nPlease select a configuration file and a working folder." }, dialogs.Messages);
        }

        [Fact]
        public void J13_SavingWritesTheCofWithTheListedTemplatesAndLoadsBack()
        {
            Host host = new Host();
            // Spare.xml is put in the template folder but never added to a project list, so it
            // must not go into the archive.
            host.AddTemplate("Screens", "Main.xml");
            host.AddTemplate("Screens", "Spare.xml");
            host.AddTemplate("DataTypes", "Batch.xml");
            host.AddTemplate("Reports", "Audit.xrs");
            string cof = host.Dir + "cof/Line1.cof";
            // Answers go to the questions in the order they are asked: Yes to taking the screen
            // template off the project list, No to the first replace and Yes to the second, as the
            // messages checked at the end show.
            Dialogs dialogs = new Dialogs().Answer(DialogResult.Yes).Answer(DialogResult.No).Answer(DialogResult.Yes);
            host.Run(w =>
            {
                w.Page("Project properties");
                w.Type("txtAuthorSettings", "Alice");
                w.Page("Audit Trail/ Alarms");
                w.Type("txtAlarmGroupName", "G1");
                w.Click("btnAlarmGroupsAdd");
                w.Page("Templates I");
                w.Select("lstScreensXML", "Main");
                w.Click("btnAddScreensXML");
                w.Select("lstDatatypesXML", "Batch");
                w.Click("btnAddDatatypesXML");
                w.Page("Templates II");
                w.Select("lstReportsXML", "Audit");
                w.Click("btnAddReportsProject");
                w.Page("Finish");
                w.Type("txtConfigFileName", "Line1");
                w.Click("btnSaveConfigAsZIP");

                // Only Configuration.xml and the templates on the project lists go in, each under
                // the folder of its kind.
                Assert.Equal(new[] { "/Configuration.xml", "/DataTypes/Batch.xml", "/Reports/Audit.xrs", "/Screens/Main.xml" }, parts(cof));
                // The new archive is added to lstCofFiles at once.
                Assert.Equal(new[] { "Line1" }, w.Items("lstCofFiles"));
                Assert.Equal("Configuration file and templates stored in the working folder successful!", w.Text("lblMessage"));

                // Replacing asks first: No leaves the file as it was, Yes replaces it.
                byte[] saved = File.ReadAllBytes(cof);
                w.Page("Templates I");
                w.Select("lstScreensProject", "Main");
                // Taking the screen off the project list asks first, and the answer given is Yes.
                w.Click("btnDeleteScreensProject");
                w.Page("Finish");
                w.Click("btnSaveConfigAsZIP");
                // The No answer left the archive byte for byte as it was, with the screen still
                // inside.
                Assert.Equal(saved, File.ReadAllBytes(cof));
                w.Click("btnSaveConfigAsZIP");
                // After Yes, the archive is written again without the screen that was taken off.
                Assert.Equal(new[] { "/Configuration.xml", "/DataTypes/Batch.xml", "/Reports/Audit.xrs" }, parts(cof));
                Assert.Equal("Configuration file replaced!", w.Text("lblMessage"));

                w.Page("Project properties");
                // Changing the author after saving shows where the reloaded value comes from: the
                // saved author must return.
                w.Type("txtAuthorSettings", "Bob");
                w.Page("Settings");
                w.Select("lstCofFiles", "Line1");
                w.Click("btnLoadFromConfigurationFile");
                Assert.Equal("Alice", w.Text("txtAuthorSettings"));
                Assert.Equal(new[] { "G1" }, w.Items("lstAlarmGroups"));
                Assert.Equal(new[] { "Batch" }, w.Items("lstDatatypesProject"));
                Assert.Equal(new[] { "Audit" }, w.Items("lstReportsProject"));
                // The screen was taken off before the replacing save, so the reloaded archive
                // lists none.
                Assert.Empty(w.Items("lstScreensProject"));
            }, dialogs);
            // The delete question comes once, and the replace question comes once for each save
            // onto the existing archive.
            Assert.Equal(new[] { "Are you sure that you would like delete this template?",
                "Line1 already exists. Do you want to replace it?", "Line1 already exists. Do you want to replace it?" }, dialogs.Messages);
        }

        [Fact]
        public void J13_SavingNeedsANameAndAWorkingFolder()
        {
            Host host = new Host();
            Dialogs dialogs = new Dialogs();
            host.Run(w =>
            {
                w.Page("Finish");
                // Without a file name, the save stops with its first message and writes nothing.
                w.Click("btnSaveConfigAsZIP");
            }, dialogs);
            Assert.Empty(Directory.GetFiles(host.Dir + "cof"));

            // Set through a new GeneralSettings("Test") between runs; the next run starts without
            // a working folder, as its message shows.
            new GeneralSettings("Test").ConfigurationDirectory = "";

            host.Run(w =>
            {
                w.Page("Finish");
                w.Type("txtConfigFileName", "Line1");
                // This time a name is given, so the save gets past the name check and stops at the
                // working folder check instead.
                w.Click("btnSaveConfigAsZIP");
            }, dialogs);
            Assert.Empty(Directory.GetFiles(host.Dir + "cof"));
            Assert.Equal(new[] { "Please enter a name for the configuration file", "Please select a directory for the file storage" }, dialogs.Messages);

            // A working folder gone since it was chosen: the archive can't be put there, and the
            // save says so once its retries are over.
            new GeneralSettings("Test").ConfigurationDirectory = host.Dir + "cof";
            host.Run(w =>
            {
                // Removed inside the run, after the wizard has opened with this working folder.
                Directory.Delete(host.Dir + "cof");
                w.Page("Finish");
                w.Type("txtConfigFileName", "Gone");
                w.Click("btnSaveConfigAsZIP");
                // This run gets no Dialogs, so the outcome is read from lblMessage alone.
                Assert.Equal("Error SetProfilToCorrectDestination", w.Text("lblMessage"));
            });
        }
    }
}
