/*
 * Saves and restores the wizard's project profile as a .cof archive, which is a zip package
 * holding Configuration.xml at its root and one folder per template category. SaveProfil writes
 * the project, alarm and user-administration settings to Configuration.xml in a NAME_Temp folder.
 * It adds that file and the selected category files to NAME.zip in the current directory through
 * System.IO.Packaging, then moves the zip into ConfigurationDirectory as NAME.cof. LoadProfil does
 * the reverse: it copies the .cof locally as a .zip, extracts every part into NAME_Temp, parses
 * Configuration.xml into new settings objects, and copies each category folder over the matching
 * working subfolder. The XML writer and reader must keep exactly the same element order, because
 * the reader walks the document strictly in sequence. All temporary files are placed relative to
 * the process's current directory, so both operations depend on it staying the same during a call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO.Packaging;

namespace DRABEVAN.Wizard_PHARMA
{
    // Inherited class from Profil. It will use a zip file (cof).
    // That zip file could be loaded from a directory via UI or loaded in the last path it was loaded previous time
    class ProfilFromConfigurationFile : Profil
    {
        // Constants
        const long BUFFER_SIZE       = 4096;								// Stream copy buffer size in bytes
        /// <summary>
        /// Stored at the archive root with no folder, so after extraction LoadProfil finds it
        /// directly inside the temp folder.
        /// </summary>
        const string CONFIGURATION_XML_FILE = "Configuration.xml";			// File from where to get the configuration xml data
        /// <summary>
        /// Appended to ConfigurationFileName to build the archive path, because the file name
        /// setting itself carries no extension.
        /// </summary>
        const string ZIP_SPECIAL_FILETYPE = ".cof";							// Special zip file type created for this project

        #region constructor
		//----------------------------------------------------------------------
        // Constructor
        public ProfilFromConfigurationFile(string _WorkingFolderName, string[] _SubDirectories)
            : base(_WorkingFolderName, _SubDirectories)
        {

        }
        #endregion

        #region Public methods

        //----------------------------------------------------------------------
        // Load data
        public override bool LoadProfil()
        {
            // A new GeneralSettings replaces any previous one, and its values come from the
            // persisted user settings store, so the directory and file name used here are the ones
            // last saved.
            lstSettings[(int)SettingLevelIndex.GeneralSettings] = new GeneralSettings("GeneralSettings_Config");	// Create the setting structure: settings values.

            GeneralSettings mysettings = (GeneralSettings)lstSettings[(int)SettingLevelIndex.GeneralSettings];		// Cast the setting structure
            string ConfigurationDirectory = mysettings.ConfigurationDirectory;										// Get path to the directory of the .zip file to load
            string ConfigurationFileName = mysettings.ConfigurationFileName;										// Get the name of the .zip file to load

            // The temp folder is relative to the current directory: a file name of ProjA gives
            // .\ProjA_Temp, and decompressZipAndLoadFiles derives the same name internally from
            // its second argument.
            string TempzipDirectory = ConfigurationFileName + "_Temp";												// Temp directory

            // Without both a directory and a file name there is no archive to open, so the method
            // returns false before touching any file or any other setting.
            if(ConfigurationDirectory.Equals("") || ConfigurationFileName.Equals("")){

                return false;
            }

            // Loading process

            #region first step -> unzip the Configuration.xml file from .cof file and read it to extract datas
			// Unzip in a tempo folder the selected .cof file to load the Configuration.xml file and extract the datas
            bool isUnpacked = decompressZipAndLoadFiles(ConfigurationDirectory + "\\" + ConfigurationFileName, ConfigurationFileName);

            // Delete the tempo ZIP
            File.Delete(ConfigurationFileName + ".zip");
            // Read the Configuration.xml file and store the data in the settings objects; on a failure nothing is loaded
            if (!isUnpacked || !readXMLConfigurationFile(TempzipDirectory, CONFIGURATION_XML_FILE))
            {
                // Removes any partial extraction so that a later load starts from an empty temp
                // folder. The project, user and alarm settings keep their old values because
                // readXMLConfigurationFile stores them only after a complete parse.
                if (Directory.Exists(TempzipDirectory))
                    Directory.Delete(TempzipDirectory, true);
                return false;
            }
            #endregion      

            #region second step -> Load the xml and template files

            // Load from the target directory to our project work directory :
            Templates myTemplates = (Templates)lstSettings[(int)SettingLevelIndex.Templates];
            // Step two copies each category folder of the archive into the working folder. A
            // category that is missing from the archive leaves its local files untouched.
            if (Directory.Exists(TempzipDirectory))
                if (subdirectories.Length > 0)
                {
                    // Destination --> n directories: folder names/categories determine by Environment variables and subsirectory path directory
                    foreach (string subdirectoryCategory in subdirectories)
                    {
                        // For the category Screens and the file name ProjA, this checks
                        // .\ProjA_Temp\Screens.
                        if (Directory.Exists(TempzipDirectory + "\\" + subdirectoryCategory))
                        {
                            // source --> All the files in the target subdirectory (.xml files and templates)
                            string[] DirectoryFiles = Directory.GetFiles(TempzipDirectory + "\\" + subdirectoryCategory);

                            // First delete all the files of the local subdirectory (created when missing)
                            Directory.CreateDirectory(Path.GetFullPath(workingFolderName) + "\\" + subdirectoryCategory);
                            // Existing local files are removed first, so the category ends up
                            // holding exactly the archive's files rather than a mix with earlier
                            // ones.
                            string[] LocalDirectoryFiles = Directory.GetFiles(Path.GetFullPath(workingFolderName) + "\\" + subdirectoryCategory);
                            if (LocalDirectoryFiles.Length >= 0)
                                for (int i = 0; i < LocalDirectoryFiles.Length; i++)
                                {
                                    File.Delete(LocalDirectoryFiles[i]);
                                }

                            // Identifiers are file names without their extension, so Main.xml
                            // gives Main. A template and an xml file that share a base name add
                            // the same identifier twice.
                            List<string> Identifiers = new List<string>();

                            if (DirectoryFiles.Length > 0)
                                foreach (string FileFullPath in DirectoryFiles)
                                {
                                    string FileName = Path.GetFileName(FileFullPath);
                                    Identifiers.Add(Path.GetFileNameWithoutExtension(FileFullPath));
                                    // Copies with overwrite enabled into the category folder that
                                    // was emptied above.
                                    File.Copy(FileFullPath, workingFolderName + "\\" + subdirectoryCategory + "\\" + FileName, true);
                                }
                            // Registers the copied files as this category's default template
                            // collection. The method is called on the cast result, so a Templates
                            // object must already be stored at that index in lstSettings.
                            myTemplates.AddDefaultTemplateCollection(subdirectoryCategory, Identifiers);
                        }
                    }
                }
            lstSettings[(int)SettingLevelIndex.Templates] = myTemplates;
            #endregion
            
            // Reached only after a successful parse, so the temp folder exists. An exception from
            // Directory.Delete, for example when a file in it is still held open, is not caught
            // here.
            Directory.Delete(ConfigurationFileName + "_Temp", true);
            return true;
        }



        //----------------------------------------------------------------------
        // Save data
        public override bool SaveProfil()
        {
            // The cast needs the GeneralSettings slot to be filled, because its file name and
            // directory drive every path below.
            GeneralSettings mysettings = (GeneralSettings)lstSettings[(int)SettingLevelIndex.GeneralSettings];
            // Create a temp directory to  save all the files to create the .cof zip file 

            if (!createXMLConfigurationFile(mysettings.ConfigurationFileName + "_Temp", CONFIGURATION_XML_FILE))
                return false;

            // Copy datas in the Temp zip
            //packageName, sourceFileName, destZIPfolder
            if (!addFileToZip(mysettings.ConfigurationFileName + ".zip", mysettings.ConfigurationFileName + "_Temp" + "\\" + CONFIGURATION_XML_FILE, ""))
                return false;
            // Each category folder in the working folder contributes only the files that its
            // per-category dictionary lists, not every file it contains.
            if (Directory.Exists(workingFolderName))
                if (subdirectories.Length > 0)
                {
                    // Destination --> n directories: folder names/categories determine by Environment variables and subsirectory path directory
                    foreach (string subdirectoryCategory in subdirectories)
                    {
                        if (Directory.Exists(workingFolderName + "\\" + subdirectoryCategory))
                        {
                            // source --> All the files in the target subdirectory (.xml files and templates)
                            string[] DirectoryFiles = Directory.GetFiles(workingFolderName + "\\" + subdirectoryCategory);
                            if (DirectoryFiles.Length > 0)
                            {
                                // Starts empty, so a category name that matches no case below adds
                                // no files to the archive.
                                Dictionary<string, string> DicNamesToSave = new Dictionary<string, string>();
                                // The cases are the category name constants, so a subdirectory
                                // name must equal one of them exactly for its files to be saved.
                                switch (subdirectoryCategory)
                                {
                                    case colorPalettes:
                                        DicNamesToSave = dicColorPalattesImport;
                                        break;
                                    case dataTypes:
                                        DicNamesToSave = dicDatatypesImport;
                                        break;
                                    case reactionMatrix:
                                        DicNamesToSave = dicReactionMatrixImport;
                                        break;
                                    case reports:
                                        DicNamesToSave = dicReportsImport;
                                        break;
                                    case screens:
                                        DicNamesToSave = dicScreensImport;
                                        break;
                                    case symbols:
                                        DicNamesToSave = dicSymbolsImport;
                                        break;
                                }

                                // Membership is tested against the dictionary values, which are
                                // full file paths; the keys are not consulted here.
                                if (DicNamesToSave.Count > 0)
                                    foreach (string FileFullPath in DirectoryFiles)
                                    {
                                        // A listed path with an upper-case extension is lowered
                                        // before the lookup, so C:\W\Screens\Main.XML is looked up
                                        // as C:\W\Screens\Main.xml.
                                        string tempoPath = FileFullPath.Replace("XML", "xml");
                                        if (DicNamesToSave.ContainsValue(tempoPath))
                                            if (!addFileToZip(mysettings.ConfigurationFileName + ".zip", FileFullPath, subdirectoryCategory))
                                            {
                                                // One file that cannot be added ends the save with
                                                // false, and the partial .zip and the temp folder
                                                // stay in the current directory.
                                                Debug.Print("ERROR : " + FileFullPath);
                                                return false;
                                            }
                                    }
                            }
                        }
                    }
                }

            // Create final zip file

            // Delete the previous file
            if (File.Exists(mysettings.ConfigurationDirectory + "\\" + mysettings.ConfigurationFileName + ZIP_SPECIAL_FILETYPE))
                File.Delete(mysettings.ConfigurationDirectory + "\\" + mysettings.ConfigurationFileName + ZIP_SPECIAL_FILETYPE);
            // The final .cof file it will be saved later. Change zip type file extension
            try
            {
                // Loop while Move a file (Attention il peut creer une erreur fatale s'il ne peut pas remplacer le fichier.zip pendant le Move.
                bool Done = false;
                // File.Move throws when its target exists, which is why the old .cof was deleted
                // first. The loop retries the move while it throws, for example while the .zip is
                // still held open.
                int Count = 0;
                while (!Done)
                {
                    try
                    {
                        File.Move(mysettings.ConfigurationFileName + ".zip", mysettings.ConfigurationDirectory + "\\" + mysettings.ConfigurationFileName + ZIP_SPECIAL_FILETYPE);
                        Done = true;
                        Debug.Print("File.Move successful");
                    }
                    catch
                    {
                        Debug.Print("File.Move not possible");
                        System.Threading.Thread.Sleep(1000 + Count);
                        // Attempts run with Count from 0 to 11, so there are at most 12 tries,
                        // with pauses of 1000 to 1011 ms (about 12 s in all), before the save
                        // reports failure.
                        if (Count > 10)
                        {
                            Debug.Print("Timout File.Move");
                            return false;
                        }
                        else
                        {
                            Done = false;
                        }
                        Count++;
                    }
                }

                // Loop while deleting the temp directory
                Done = false;
                // Uses the same retry pattern for the temp folder, but running out of attempts
                // still lets the save return true and leaves the folder behind.
                Count = 0;
                while (!Done)
                {
                    try
                    {
                        Directory.Delete(mysettings.ConfigurationFileName + "_Temp", true);
                        Done = true;
                        Debug.Print("Directory.Delete successful");
                    }
                    catch
                    {
                        Debug.Print("Directory.Delete not possible");
                        System.Threading.Thread.Sleep(1000 + Count);
                        if (Count > 10)
                        {
                            Done = true;
                            Debug.Print("Timeout Directory.Delete");
                        }
                        else
                        {
                            Done = false;
                        }
                        Count++;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print("ERROR ProfilFromConfigurationFile SaveProfil: " + ex.Message + " " + ex.Source + " " + ex.InnerException);
                return false;
            }
        }
        #endregion

        #region private methods
        // Method for saving the configuration settings into the Configuration.xml file

        //////////////////////////////////////////////////////////////////
        private bool createXMLConfigurationFile(string TempFileDirectory, string XMLFileName)
        {
            // Writes the settings as nested elements whose order forms the contract with
            // readXMLConfigurationFile, so any element added, removed or moved here must change
            // there at the same position. Any exception returns false, and SaveProfil then stops
            // before creating the zip.
            try
            {
                //******************
                // CONFIGURATION.XML
                //******************
                XmlWriterSettings mysettings = new XmlWriterSettings();
                // Indenting puts whitespace nodes between elements, and the reader's manual Read
                // loops for the group lists step over these nodes one by one.
                mysettings.Indent = true;
                mysettings.IndentChars = (" ");
                mysettings.NewLineOnAttributes = true;

                // Creates the temp folder when it is missing; XmlWriter.Create replaces a
                // Configuration.xml left there by an earlier save.
                System.IO.Directory.CreateDirectory(TempFileDirectory);
                using (XmlWriter writer = XmlWriter.Create(TempFileDirectory + "\\" + XMLFileName, mysettings))
                {
                    // The three casts need these settings slots to be filled. A missing one makes
                    // the first property access throw inside the try, and the method returns
                    // false.
                    ProjectProperties myProjectProperties = (ProjectProperties)lstSettings[(int)SettingLevelIndex.ProjectProperties];

                    UserAdministration myUserAdministration = (UserAdministration)lstSettings[(int)SettingLevelIndex.UserAdministration];

                    CelAlarms myCelAlarms = (CelAlarms)lstSettings[(int)SettingLevelIndex.AlarmsAndCel];

                    writer.WriteComment("Project configuration");
                    writer.WriteStartElement("Configuration");

                    writer.WriteStartElement("ProjectProperties");
                    writer.WriteStartElement("ProjectDescription");
                    // Author, Manager, Company and Comment go through ToString, so each must be
                    // non-null for the write to succeed.
                    writer.WriteElementString("Author", myProjectProperties.Author.ToString());
                    writer.WriteElementString("Manager", myProjectProperties.Manager.ToString());
                    writer.WriteElementString("Company", myProjectProperties.Company.ToString());
                    writer.WriteElementString("Comment", myProjectProperties.Comment.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("Network");
                    // Booleans are written with bool.ToString as True or False, which
                    // Convert.ToBoolean accepts when the file is read back.
                    writer.WriteElementString("NetActive", myProjectProperties.NetActive.ToString());
                    writer.WriteElementString("NetServer", myProjectProperties.NetServer);
                    writer.WriteElementString("NetSB", myProjectProperties.NetSB);
                    writer.WriteElementString("NetType", myProjectProperties.NetType.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("NetworkAuthorization");
                    writer.WriteElementString("NetTokenActive", myProjectProperties.NetTokenActive.ToString());
                    writer.WriteElementString("NetTokenQuestion", myProjectProperties.NetTokenQuestion.ToString());
                    writer.WriteElementString("NetTokenQuit", myProjectProperties.NetTokenQuit.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("HistoryOfChanges");
                    writer.WriteElementString("ChangeLogAktiv", myProjectProperties.ChangeLogAktiv.ToString());
                    writer.WriteElementString("ChangeLogState", myProjectProperties.ChangeLogState.ToString());
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteStartElement("CELAndAlarm");
                    writer.WriteStartElement("ChronologicEventListAndAlarmMessageList");
                    writer.WriteElementString("CELAdminActive", myCelAlarms.CELAdminActive.ToString());
                    writer.WriteElementString("CELSpontan", myCelAlarms.CELSpontan.ToString());
                    writer.WriteElementString("CELSysMsgPrint", myCelAlarms.CELSysMsgPrint.ToString());
                    writer.WriteElementString("EditSignature", myCelAlarms.EditSignature.ToString());
                    writer.WriteElementString("CELLongDynLimits", myCelAlarms.CELLongDynLimits.ToString());
                    writer.WriteElementString("CELTextLen", myCelAlarms.CELTextLen.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("DataStorageCEL");
                    writer.WriteElementString("CELMemCount", myCelAlarms.CELMemCount.ToString());
                    writer.WriteElementString("SaveCelStack", myCelAlarms.SaveCelStack.ToString());
                    writer.WriteElementString("CelOnlyStack", myCelAlarms.CelOnlyStack.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("Logging");
                    writer.WriteElementString("AlarmCELAcknowledge", myCelAlarms.AlarmCELAcknowledge.ToString());
                    writer.WriteElementString("CELPokeAck", myCelAlarms.CELPokeAck.ToString());
                    writer.WriteElementString("RecipeWriteToCEL", myCelAlarms.RecipeWriteToCEL.ToString());
                    writer.WriteElementString("RecipeChangeToCEL", myCelAlarms.RecipeChangeToCEL.ToString());
                    writer.WriteEndElement();

                    // The AlarmGroups element is always written, even for an empty list, because
                    // the reader expects its start tag before scanning for AlarmClasses.
                    writer.WriteStartElement("AlarmGroups");
                    if (myCelAlarms.AlarmGroups.Count > 0)
                    {
                        for (int i = 0; i < myCelAlarms.AlarmGroups.Count; i++)
                        {
                            writer.WriteElementString("AlarmGroup", myCelAlarms.AlarmGroups[i].ToString());
                        }
                    }
                    writer.WriteEndElement();

                    writer.WriteStartElement("AlarmClasses");
                    if (myCelAlarms.AlarmClasses.Count > 0)
                    {
                        for (int i = 0; i < myCelAlarms.AlarmClasses.Count; i++)
                        {
                            writer.WriteElementString("AlarmClass", myCelAlarms.AlarmClasses[i].ToString());
                        }
                    }
                    writer.WriteEndElement();

                    // Closes CELAndAlarm, so UserAdministration follows it as the next sibling.
                    writer.WriteEndElement();

                    writer.WriteStartElement("UserAdministration");
                    writer.WriteStartElement("UserAdministrationSettings");
                    writer.WriteElementString("DelUser", myUserAdministration.DelUser.ToString());
                    writer.WriteElementString("MinPwLength", myUserAdministration.MinPwLength.ToString());
                    writer.WriteElementString("PWValid", myUserAdministration.PWValid.ToString());
                    writer.WriteElementString("UserTries", myUserAdministration.UserTries.ToString());
                    writer.WriteElementString("PasswordTries", myUserAdministration.PasswordTries.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("UserAdministrationStorage");
                    writer.WriteElementString("UseActiveDirectory", myUserAdministration.UseActiveDirectory.ToString());
                    writer.WriteElementString("ADAM", myUserAdministration.ADAM.ToString());
                    writer.WriteElementString("ADAMUser", myUserAdministration.ADAMUser.ToString());
                    writer.WriteElementString("ADAMPwd", myUserAdministration.ADAMPwd.ToString());
                    writer.WriteEndElement();
                    writer.WriteStartElement("LogInLogOut");
                    writer.WriteElementString("AutoLogout", myUserAdministration.AutoLogout.ToString());
                    writer.WriteElementString("AutoLogoutTime", myUserAdministration.AutoLogoutTime.ToString());
                    writer.WriteElementString("TempLogin", myUserAdministration.TempLogin.ToString());
                    writer.WriteElementString("DisabledButtonStyle", myUserAdministration.DisabledButtonStyle.ToString());
                    writer.WriteEndElement();

                    // Each entry becomes the text key;name, so level 2 named Operator is written
                    // as 2;Operator and split on the semicolon when read.
                    writer.WriteStartElement("UserLevelList");
                    if (myUserAdministration.UserLevelList.Count > 0)
                    {
                        foreach (KeyValuePair<int, string> myItem in myUserAdministration.UserLevelList)
                        {
                            writer.WriteElementString("UserLevel", myItem.Key.ToString() + ";" + myItem.Value);
                        }
                    }
                    writer.WriteEndElement();

                    writer.WriteStartElement("UserGroups");
                    if (myUserAdministration.UserGroups.Count > 0)
                    {
                        // A group is written as a UserGroup element holding its name, followed by
                        // a sibling UserGroupLevels element with one UserGroupLevel per access
                        // level number. The reader pairs the two by position.
                        foreach (KeyValuePair<string, int[]> myItem in myUserAdministration.UserGroups)
                        {
                            writer.WriteElementString("UserGroup", myItem.Key);
                            int[] AccessLevels = myItem.Value;
                            writer.WriteStartElement("UserGroupLevels");
                            for (int i = 0; i < AccessLevels.Length; i++)
                            {
                                writer.WriteElementString("UserGroupLevel", AccessLevels[i].ToString());
                            }
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();

                    // The first call closes UserAdministration and the second closes the
                    // Configuration root.
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.Flush();
                    writer.Close();
                }
                return true;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromConfigurationFile createXMLProjectProperties: " + ex.Message);
                return false;
            }
        }

        //////////////////////////////////////////////////////////////////
        // Restoring the configuration settings from the Configuration.xml file

        private bool readXMLConfigurationFile(string TempFileDirectory, string XMLFileName)
        {
            // Declared outside the try so that the catch can close the file after a parse error.
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(TempFileDirectory + "\\" + XMLFileName);
                // With no resolver and DTDs prohibited, the reader fetches no external resources
                // and rejects any document that contains a DTD.
                reader.XmlResolver = null;
                reader.DtdProcessing = DtdProcessing.Prohibit;
                // Results go into new objects and reach lstSettings only after the whole document
                // parses, so a failure leaves the previous settings in place.
                ProjectProperties myProjectProperties = new ProjectProperties("ProjectProperties_Config");
                UserAdministration myUserAdministration = new UserAdministration("ProjecttProperties_Config");
                CelAlarms myCelAlarms = new CelAlarms("CelAlarms_Config");
                // ReadStartElement and ReadElementString require the next element to have exactly
                // the given name and throw otherwise, so the document must follow the writer's
                // order. The leading comment is skipped as non-content.
                reader.ReadStartElement("Configuration");
                reader.ReadStartElement("ProjectProperties");
                reader.ReadStartElement("ProjectDescription");
                myProjectProperties.Author = reader.ReadElementString("Author");
                myProjectProperties.Manager = reader.ReadElementString("Manager");
                myProjectProperties.Company = reader.ReadElementString("Company");
                myProjectProperties.Comment = reader.ReadElementString("Comment");
                reader.ReadEndElement();
                reader.ReadStartElement("Network");
                // Convert.ToBoolean and Convert.ToInt32 throw on text they cannot parse, which
                // ends the whole read with false.
                myProjectProperties.NetActive = Convert.ToBoolean(reader.ReadElementString("NetActive"));
                myProjectProperties.NetServer = reader.ReadElementString("NetServer");
                myProjectProperties.NetSB = reader.ReadElementString("NetSB");
                myProjectProperties.NetType = Convert.ToInt32(reader.ReadElementString("NetType"));
                reader.ReadEndElement();
                reader.ReadStartElement("NetworkAuthorization");
                myProjectProperties.NetTokenActive = Convert.ToBoolean(reader.ReadElementString("NetTokenActive"));
                myProjectProperties.NetTokenQuestion = Convert.ToInt32(reader.ReadElementString("NetTokenQuestion"));
                myProjectProperties.NetTokenQuit = Convert.ToInt32(reader.ReadElementString("NetTokenQuit"));
                reader.ReadEndElement();
                reader.ReadStartElement("HistoryOfChanges");
                myProjectProperties.ChangeLogAktiv = Convert.ToBoolean(reader.ReadElementString("ChangeLogAktiv"));
                myProjectProperties.ChangeLogState = Convert.ToInt32(reader.ReadElementString("ChangeLogState"));
                reader.ReadEndElement();
                reader.ReadEndElement();
                reader.ReadStartElement("CELAndAlarm");
                reader.ReadStartElement("ChronologicEventListAndAlarmMessageList");
                myCelAlarms.CELAdminActive = Convert.ToBoolean(reader.ReadElementString("CELAdminActive"));
                myCelAlarms.CELSpontan = Convert.ToBoolean(reader.ReadElementString("CELSpontan"));
                myCelAlarms.CELSysMsgPrint = Convert.ToBoolean(reader.ReadElementString("CELSysMsgPrint"));
                myCelAlarms.EditSignature = Convert.ToBoolean(reader.ReadElementString("EditSignature"));
                myCelAlarms.CELLongDynLimits = Convert.ToBoolean(reader.ReadElementString("CELLongDynLimits"));
                myCelAlarms.CELTextLen = Convert.ToInt32(reader.ReadElementString("CELTextLen"));
                reader.ReadEndElement();
                reader.ReadStartElement("DataStorageCEL");
                myCelAlarms.CELMemCount = Convert.ToInt32(reader.ReadElementString("CELMemCount"));
                myCelAlarms.SaveCelStack = Convert.ToBoolean(reader.ReadElementString("SaveCelStack"));
                myCelAlarms.CelOnlyStack = Convert.ToInt32(reader.ReadElementString("CelOnlyStack"));
                reader.ReadEndElement();
                reader.ReadStartElement("Logging");
                myCelAlarms.AlarmCELAcknowledge = Convert.ToBoolean(reader.ReadElementString("AlarmCELAcknowledge"));
                myCelAlarms.CELPokeAck = Convert.ToBoolean(reader.ReadElementString("CELPokeAck"));
                myCelAlarms.RecipeWriteToCEL = Convert.ToInt32(reader.ReadElementString("RecipeWriteToCEL"));
                myCelAlarms.RecipeChangeToCEL = Convert.ToInt32(reader.ReadElementString("RecipeChangeToCEL"));
                reader.ReadEndElement();
                reader.ReadStartElement("AlarmGroups");
                // Walks node by node until the AlarmClasses start tag. On an AlarmGroup start tag,
                // the first Read lands on its text, whose Value is stored, and the second Read
                // moves on to its end tag.
                while (!reader.IsStartElement("AlarmClasses"))
                {
                    if (reader.Name == "AlarmGroup")
                    {
                        reader.Read();
                        myCelAlarms.AlarmGroups.Add(reader.Value);
                        reader.Read();
                    }
                    reader.Read();
                }
                reader.ReadStartElement("AlarmClasses");
                // Repeats that walk for AlarmClass values, stopping at the UserAdministration
                // start tag that follows the closing CELAndAlarm tag.
                while (!reader.IsStartElement("UserAdministration"))
                {
                    if (reader.Name == "AlarmClass")
                    {
                        reader.Read();
                        myCelAlarms.AlarmClasses.Add(reader.Value);
                        reader.Read();
                    }
                    reader.Read();
                }
                reader.ReadStartElement("UserAdministration");
                reader.ReadStartElement("UserAdministrationSettings");
                myUserAdministration.DelUser = Convert.ToBoolean(reader.ReadElementString("DelUser"));
                myUserAdministration.MinPwLength = Convert.ToInt32(reader.ReadElementString("MinPwLength"));
                myUserAdministration.PWValid = Convert.ToInt32(reader.ReadElementString("PWValid"));
                myUserAdministration.UserTries = Convert.ToInt32(reader.ReadElementString("UserTries"));
                myUserAdministration.PasswordTries = Convert.ToInt32(reader.ReadElementString("PasswordTries"));
                reader.ReadEndElement();
                reader.ReadStartElement("UserAdministrationStorage");
                myUserAdministration.UseActiveDirectory = Convert.ToInt32(reader.ReadElementString("UseActiveDirectory"));
                myUserAdministration.ADAM = reader.ReadElementString("ADAM");
                myUserAdministration.ADAMUser = reader.ReadElementString("ADAMUser");
                myUserAdministration.ADAMPwd = reader.ReadElementString("ADAMPwd");
                reader.ReadEndElement();
                reader.ReadStartElement("LogInLogOut");
                myUserAdministration.AutoLogout = Convert.ToBoolean(reader.ReadElementString("AutoLogout"));
                myUserAdministration.AutoLogoutTime = Convert.ToInt32(reader.ReadElementString("AutoLogoutTime"));
                myUserAdministration.TempLogin = Convert.ToBoolean(reader.ReadElementString("TempLogin"));
                myUserAdministration.DisabledButtonStyle = Convert.ToInt32(reader.ReadElementString("DisabledButtonStyle"));
                reader.ReadEndElement();
                reader.ReadStartElement("UserLevelList");
                while (!reader.IsStartElement("UserGroups"))
                {
                    if (reader.Name == "UserLevel")
                    {
                        reader.Read();
                        // The text 2;Operator gives key 2 and name Operator; a level number that
                        // appears twice makes Add throw and the read fail.
                        string[] Items = reader.Value.Split(';');
                        myUserAdministration.UserLevelList.Add(Convert.ToInt32(Items[0]), Items[1]);
                        reader.Read();
                    }
                    reader.Read();
                }

                // UserGroup and UserLevel collect one group at a time and are reset after each
                // group is stored.
                string UserGroup = string.Empty;
                List<int> UserLevel = new List<int>();
                reader.ReadStartElement("UserGroups");
                // Runs to the end of the document, stepping through the whitespace nodes left by
                // the indented writer. Each pass either records a group name or consumes that
                // group's level list.
                while (reader.Read())
                {
                    if (reader.Name == "UserGroup")
                    {
                        reader.Read();
                        UserGroup = reader.Value;                                       // UserGroup        -> 0
                        System.Diagnostics.Debug.Print(UserGroup);
                        reader.Read();                                                  // /UserGroup       -> 1
                        reader.Read();                                                  // StartUserGroup   -> 2
                        reader.Read();                                                  // "\n"             -> 3
                    }
                    // Reached right after the name handling above has advanced the reader onto the
                    // UserGroupLevels start tag.
                    if (reader.Name == "UserGroupLevels")
                    {
                        if (!reader.IsEmptyElement)                                     // <UserGroupLevels /> of a group with no levels
                            reader.Read();

                        // Collects levels until a node other than UserGroupLevel appears, normally
                        // the closing UserGroupLevels tag, then stores the group and leaves the
                        // inner loop.
                        while (reader.Read())
                        {
                            if (reader.Name == "UserGroupLevel")
                            {
                                reader.Read();
                                int level = Convert.ToInt32(reader.Value);              // UserGroupLevel
                                UserLevel.Add(level);
                                System.Diagnostics.Debug.Print(level.ToString());
                                reader.Read();                                          // /UserGroupLevel
                                reader.Read();                                          // "\n"
                                
                            }
                            else
                            {
                                System.Diagnostics.Debug.Print(UserGroup);
                                // A group name that appears twice in the file makes Add throw,
                                // which fails the whole read.
                                myUserAdministration.UserGroups.Add(UserGroup, UserLevel.ToArray());

                                UserGroup = string.Empty;
                                UserLevel.Clear();
                                break;
                            }
                        }
                    }

                }
                // The reader is closed before the results are published, so the extracted file is
                // no longer held open when LoadProfil deletes the temp folder.
                reader.Close();
                lstSettings[(int)SettingLevelIndex.ProjectProperties] = myProjectProperties;
                lstSettings[(int)SettingLevelIndex.UserAdministration] = myUserAdministration;
                lstSettings[(int)SettingLevelIndex.AlarmsAndCel] = myCelAlarms;
                return true;
            }

            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromConfigurationFile readXMLConfigurationFile: " + ex.Message);
                // Closes the file so the temp folder can be deleted by the caller's cleanup.
                if (reader != null)
                    reader.Close();
                return false;
            }
        }



        /// Add a file to a zip
        private bool addFileToZip(string destZIPName, string sourceFileName, string destZIPfolder)
        {
            // Opens the package at destZIPName and closes it again on each call, so parts
            // accumulate across calls. Only the file name of sourceFileName is kept and placed
            // under destZIPfolder.
            try
            {
                string sourceRenamed = Path.GetFileName(sourceFileName);

                // The part URI is built from the folder and the file name. An empty folder puts
                // Configuration.xml at the archive root, where LoadProfil expects it after
                // extraction.
                Uri uri = PackUriHelper.CreatePartUri(new Uri(destZIPfolder + "\\" + sourceRenamed, UriKind.Relative));
                using (Package package = Package.Open(destZIPName, FileMode.OpenOrCreate))
                {
                    // An existing part with the same URI is removed first, so adding the same file
                    // again replaces it instead of making CreatePart throw.
                    if (package.PartExists(uri))
                    {
                        package.DeletePart(uri);
                    }

                    // Every part, template or xml, is stored with the text/xml content type and
                    // normal compression.
                    PackagePart packagePart = package.CreatePart(uri, System.Net.Mime.MediaTypeNames.Text.Xml, CompressionOption.Normal);
                    using (FileStream sourceStream = new FileStream(sourceFileName, FileMode.Open, FileAccess.Read))
                    {
                        copyStream(sourceStream, packagePart.GetStream());
                        sourceStream.Dispose();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print("ERROR ProfilFromConfigurationFile addFileToZip: " + ex.Message);
                return false;
            }
        }
  
        // Copy file function from file into the zip file
        private void copyStream(FileStream inputStream, Stream outputStream)
        {
            // to avoid exception when copying empty files
           long bufferSize   = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            // The buffer is the smaller of the file length and 4096 bytes. A 0-byte file gets an
            // empty buffer and the first Read returns 0; a 10000-byte file is copied as 4096, 4096
            // and 1808 bytes.
            byte[] buffer     = new byte[Convert.ToInt32(bufferSize)];
            int bytesRead     = 0;

            // Loops until Read returns 0 at the end of the file and writes only the bytes just
            // read.
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
            }
        }

        // Decompress the .cof file into the _Temp directory of the destination
        private bool decompressZipAndLoadFiles(string ZIPFile, string DestinationDirectory)
        {
            try
            {
                // Built the same way as in LoadProfil, so both refer to the same NAME_Temp folder
                // in the current directory.
                string destResultDiretory = DestinationDirectory + "_Temp";

                Directory.CreateDirectory(destResultDiretory);

                string nameOnlyFile = Path.GetFileName(ZIPFile);
                // ZIPFile carries no extension: the .cof is copied into the current directory and
                // renamed to .zip before opening. Both calls throw when their target already
                // exists, and the method then returns false.
                File.Copy(ZIPFile + ZIP_SPECIAL_FILETYPE, nameOnlyFile + ZIP_SPECIAL_FILETYPE);                       // avoiding exception
                File.Move(nameOnlyFile + ZIP_SPECIAL_FILETYPE, nameOnlyFile + ".zip");
                using (FileStream zipOpenedStream = new FileStream(nameOnlyFile + ".zip", FileMode.Open))
                {
                    // Opened read-only over the local copy; the using on the stream closes the
                    // file, which lets LoadProfil delete the .zip afterwards.
                    ZipPackage zip = (ZipPackage)Package.Open(zipOpenedStream, FileMode.Open, FileAccess.Read);

                    // All part URIs are gathered first, and each part is then extracted in a
                    // second pass.
                    List<Uri> listoffiles = new List<Uri>();
                    foreach (PackagePart part in zip.GetParts())
                    {
                        listoffiles.Add(part.Uri);
                    }
                    foreach (Uri uri in listoffiles)
                    {
                        if (zip.PartExists(uri))
                        {
                            Stream source = ((ZipPackagePart)zip.GetPart(uri)).GetStream();
                            // Part URIs are percent-escaped, so the path is unescaped (a space
                            // stored as %20 is restored). FileMode.Create overwrites any file
                            // already there.
                            using (FileStream outputStream = new FileStream(Uri.UnescapeDataString(getPathFromUriAndCreateDirectories(destResultDiretory, uri)), FileMode.Create))
                            {
                                // Copies each part through a buffer of 1 MiB.
                                var buffer = new byte[1048576];
                                int read;
                                while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    outputStream.Write(buffer, 0, read);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message + " " + ex.Source);
                return false;
            }
        }

        // Part for recreating the initial path string based on Uri and create directories based on destination directory :
        //  - destResultDiretory is the directory where the zip file is decompressed
        //  - uUri is the Uri of a part of the zip file that could contain several directories
        private string getPathFromUriAndCreateDirectories(string destResultDiretory, Uri uUri)
        {
            // Datas
            string strResult      = string.Empty;
            string[] strTemp;

            // Some treatment
            strResult             = uUri.OriginalString.Replace("/", "\\");
            // For the part /Screens/Main.xml, the path becomes \Screens\Main.xml and splits into
            // an empty entry, Screens and Main.xml. Only the Screens folder is created, because
            // the last entry is the file name and the empty one is skipped.
            strTemp               = strResult.Split('\\');
            for (int i = 0; i < strTemp.Length - 1; i++)
            {
                if (!strTemp[i].Equals(""))
                    Directory.CreateDirectory(destResultDiretory + "\\" + strTemp[i]);
            }

            // Joined without a separator because the part path already starts with a backslash,
            // taken from the URI's leading slash.
            return destResultDiretory + strResult;
        }

        #endregion

    }
}
