/*
 * Loads and saves a project configuration as a ZIP package with the ".cof" extension, holding one
 * Configuration.xml plus template files grouped by subfolder. LoadProfil copies the archive from
 * the configured directory into the current directory and unpacks it into a "<name>_Temp" folder
 * there. It then parses the XML into new project, alarm and user-administration settings objects,
 * and finally replaces the workspace template subfolders with the unpacked ones. SaveProfil goes
 * the other way: it writes the XML into the same temp folder, packs it with the template files
 * listed in the import dictionaries into "<name>.zip", and moves that archive over the ".cof" in
 * the configured directory. The XML writer and reader must keep the same element order, because
 * the reader walks the file strictly in sequence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Linq;
using System.IO;
using System.IO.Packaging;
using System.Xml;

namespace WorkspaceAddin
{
    /// <summary>
    /// Works on the inherited lstSettings list by slot: slot 0 holds the GeneralSettings, and the
    /// slots named by enGeneralSettingsPosition hold project properties, user administration,
    /// alarms and default templates. The inherited workingFolderName and subdirectories give the
    /// workspace folder and the template subfolders that are mirrored into the archive.
    /// </summary>
    class ProfilFromConfigurationFile : Profil
    {
        /// <summary>
        /// Upper bound in bytes for the copy buffer in copyStream; a smaller file gets a buffer of
        /// exactly its length.
        /// </summary>
        const long BUFFER_SIZE = 4096;
        /// <summary>
        /// Name of the XML file both at the archive root and inside the temp folder; stored as part
        /// "/Configuration.xml", it is extracted by decompressZipAndLoadFiles straight into
        /// "&lt;name&gt;_Temp".
        /// </summary>
        const string CONFIGURATION_XML_FILE = "Configuration.xml";
        /// <summary>
        /// Extension of the configuration archive in the configured directory; while the same
        /// package is built or read, it carries a ".zip" extension in the current directory.
        /// </summary>
        const string ZIP_SPECIAL_FILETYPE = ".cof";
        //________________________________________________________________________________

        public ProfilFromConfigurationFile(string _WorkingFolderName, string[] _SubDirectories)
            : base(_WorkingFolderName, _SubDirectories)
        {



        }
        //________________________________________________________________________________

        public override bool LoadProfil()
        {
            // A fresh GeneralSettings is put in slot 0 on every load. Its values come from the
            // persisted user settings, not from the archive, and SaveProfil later reads its file
            // name and directory from the same slot.
            lstSettings[0] = new GeneralSettings("GeneralSettings_Config");

            GeneralSettings ConfigurationSettings = (GeneralSettings)lstSettings[0];
            string FileDirectory = ConfigurationSettings.ConfigurationDirectory;
            string FileName = ConfigurationSettings.ConfigurationFileName;
            // Resolved against the process's current directory, not the configuration directory;
            // decompressZipAndLoadFiles builds the same path from FileName, so both refer to one
            // folder. For FileName "Plant1" this is "<current directory>\Plant1_Temp".
            string tempFileDirectory = System.IO.Path.GetFullPath(FileName + "_Temp");


            // Either setting left empty means there is nothing to load; the method returns before
            // touching any file or any slot other than slot 0.
            if (FileDirectory.Equals("") || FileName.Equals("") )
            {
                return false;
            }
            // If unpacking fails, nothing is read and the earlier settings stay in place.
            bool isUnpacked = decompressZipAndLoadFiles(FileDirectory + "\\" + FileName, FileName);
            
            // The working ".zip" copy in the current directory is removed whether or not unpacking
            // succeeded; File.Delete raises no error when the file is absent, so a copy that was
            // never made needs no extra check.
            System.IO.File.Delete(FileName + ".zip");

          

            // Returns false on any parse error. In that case the project, alarm and user settings
            // slots keep their previous objects, and the workspace templates are left untouched.
            if (!isUnpacked || !readXMLConfigurationFile(tempFileDirectory, CONFIGURATION_XML_FILE))
            {
                // Clears any partial extraction. The Exists check is needed because
                // Directory.Delete throws for a missing folder, which is the case when unpacking
                // failed before the folder was created.
                if (System.IO.Directory.Exists(tempFileDirectory))
                    System.IO.Directory.Delete(tempFileDirectory, true);
                return false;
            }

            // Reference to the templates object in its slot; a collection is added to it below for
            // each listed subfolder found in the archive.
            Templates DefaultSettings = (Templates)lstSettings[(int)(enGeneralSettingsPosition.iDefaultTemplates)];
            // Only names listed in subdirectories are taken from the archive; any other folder
            // unpacked into the temp folder is ignored and removed with it.
            if (System.IO.Directory.Exists(tempFileDirectory) && subdirectories.Length > 0)
            {
                foreach (string item in subdirectories)
                {
                    // A listed subfolder absent from the archive leaves its workspace folder and
                    // files unchanged and adds no collection.
                    if (System.IO.Directory.Exists(tempFileDirectory + "\\" + item))
                    {
                        string[] filePaths = System.IO.Directory.GetFiles(tempFileDirectory + "\\" + item);


                        // Delete all files in working directory

                        string path = System.IO.Path.GetFullPath(workingFolderName);                          
                        // A missing workspace subfolder is created, so the archive's files can be
                        // copied into it.
                        System.IO.Directory.CreateDirectory(path + "\\" + item);
                        // Only files directly in the workspace subfolder are listed and deleted;
                        // folders nested inside it stay as they are.
                        string[] workspaceFilePaths = System.IO.Directory.GetFiles(path + "\\" + item);
                        if (workspaceFilePaths.Length >= 0)
                        {
                            for (int i = 0; i < workspaceFilePaths.Length; i++)
                            {
                                System.IO.File.Delete(workspaceFilePaths[i]);
                            }
                        }
                        // Add the templates into the collection dictionary
                        List<string> lstFileNames = new List<string>();
                        if (filePaths.Length > 0)
                        {
                            foreach (string filePath in filePaths)
                            {

                                string fileName = Path.GetFileName(filePath);
                                // The collection keeps names without extension, e.g.
                                // "Overview.xml" becomes "Overview", while the copied file keeps
                                // its full name.
                                lstFileNames.Add(Path.GetFileNameWithoutExtension(filePath));

                                System.IO.File.Copy(filePath, workingFolderName + "\\" + item + "\\" + fileName, true);
                            }
                        }
                        // Registers the names under the subfolder's name, e.g. item "screens" with
                        // ["Overview", "Detail"].
                        DefaultSettings.AddDefaultTemplateCollection(item, lstFileNames);
                    }
                }
            }

            lstSettings[(int)(enGeneralSettingsPosition.iDefaultTemplates)] = DefaultSettings; 


            // Same folder as tempFileDirectory, given relative to the current directory. This
            // delete has no retry and no catch, so a file still held open makes it throw to the
            // caller after the templates have already been copied.
            System.IO.Directory.Delete(FileName + "_Temp", true);


            return true;
        }
        //________________________________________________________________________________

        public override bool SaveProfil()
        {          
            // Slot 0 must already hold a GeneralSettings, as LoadProfil puts there; the cast
            // throws for any other type. Every file name below derives from its
            // ConfigurationFileName, e.g. "Plant1" gives "Plant1_Temp", "Plant1.zip" and
            // "Plant1.cof".
            GeneralSettings ConfigurationSettings = (GeneralSettings)lstSettings[0];

            // The XML goes into the same "<name>_Temp" folder under the current directory that
            // LoadProfil unpacks into; a failure here returns before any archive is touched.
            if (!createXMLConfigurationFile(ConfigurationSettings.ConfigurationFileName + "_Temp", CONFIGURATION_XML_FILE))
            {
                return false;
            }
            // An empty folder argument stores the XML at the package root, where
            // decompressZipAndLoadFiles extracts it directly into the temp folder for
            // readXMLConfigurationFile. The ".zip" is opened with OpenOrCreate, so a ".zip" left
            // in the current directory by an earlier run, for example after a move timeout, is
            // extended rather than started fresh.
            bool isOK = addFileToZip(ConfigurationSettings.ConfigurationFileName + ".zip", ConfigurationSettings.ConfigurationFileName + "_Temp\\Configuration.xml", "");

            if (!isOK)
            {
                return false;
            }

            if (System.IO.Directory.Exists(workingFolderName) && subdirectories.Length > 0)
            {
                foreach (string item in subdirectories)
                {
                    // Mirrors LoadProfil: each listed subfolder of the workspace becomes a folder
                    // of the same name in the package, and only the files directly inside it are
                    // considered.
                    if (System.IO.Directory.Exists(workingFolderName + "\\" + item))
                    {

                        string[] filePaths = System.IO.Directory.GetFiles(workingFolderName + "\\" + item);

                        if (filePaths.Length > 0)
                        {
                            // Starts empty, so a subfolder name with no case in the switch ends
                            // with no files saved, because of the Count check below.
                            Dictionary<string, string> dicTemplatesImport = new Dictionary<string, string>();
                            #region "switch subdirectories"

                            // Each case pairs a subfolder name with its import dictionary; only
                            // the dictionary's values are used below.
                            switch (item)
                            {
                                case colorPalettes:
                                    dicTemplatesImport = dicColorPalattesImport;
                                    break;
                                case dataTypes:
                                    dicTemplatesImport = dicDatatypesImport;
                                    break;
                                case reactionMatrix:
                                    dicTemplatesImport = dicReactionMatrixImport;
                                    break;
                                case reports:
                                    dicTemplatesImport = dicReportsImport;
                                    break;
                                case screens:
                                    dicTemplatesImport = dicScreensImport;
                                    break;
                                case symbols:
                                    dicTemplatesImport = dicSymbolsImport;
                                    break;
                                default:
                                    break;
                            }
                            #endregion


                            // Save only templates which are also stored in the templates collection
                            if (dicTemplatesImport.Count > 0)
                            {
                                foreach (string filePath in filePaths)
                                {
                                    // The path is built as the stored ones are (folder, "\",
                                    // name), and every "XML" in it is lowercased before the
                                    // lookup; for example "C:\XMLData\a.XML" becomes
                                    // "C:\xmlData\a.xml". The dictionary values are compared
                                    // against that full path.
                                    string fileNameTemp = (workingFolderName + "\\" + item + "\\" + Path.GetFileName(filePath)).Replace("XML", "xml");
                                    // Only dictionary values count, not keys. A file in the folder
                                    // with no matching value is left out of the archive.
                                    if (dicTemplatesImport.ContainsValue(fileNameTemp))
                                    {
                                        // A file that fails to pack ends the save with false, and
                                        // the previous ".cof" is kept.
                                        if (!addFileToZip(ConfigurationSettings.ConfigurationFileName + ".zip", filePath, item))
                                        {
                                            System.Diagnostics.Debug.Print("ERROR : " + filePath);
                                            return false;
                                        }
                                    }                                                             
                                }
                            }
                        }

                    }
                }
            }
    
           
           
            // File.Move with two arguments throws when the target exists, so the old ".cof" is
            // deleted first. From here until the move succeeds, the configuration directory holds
            // no ".cof".
            if (System.IO.File.Exists(ConfigurationSettings.ConfigurationDirectory + "\\" + ConfigurationSettings.ConfigurationFileName + ZIP_SPECIAL_FILETYPE))
            {
                System.IO.File.Delete(ConfigurationSettings.ConfigurationDirectory + "\\" + ConfigurationSettings.ConfigurationFileName + ZIP_SPECIAL_FILETYPE);

            }
            //change file extension from zip to *.cof
            try
            {
                // Retries while the file is still held open. Each failure waits 1000 + timer ms
                // for timer 0..11: 12 attempts, 1000..1011 ms each, 12066 ms in total. After that
                // the loop gives up without moving the file and the method returns false; the
                // new archive stays as the ".zip" in the current directory.
                bool wasSuccesfull = false;
                int timer = 0;
                while (!wasSuccesfull)
                {
                    try
                    {
                        // Renames and relocates in one step: the ".zip" in the current directory
                        // becomes "<ConfigurationDirectory>\<name>.cof".
                        System.IO.File.Move(ConfigurationSettings.ConfigurationFileName + ".zip", ConfigurationSettings.ConfigurationDirectory + "\\" + ConfigurationSettings.ConfigurationFileName + ZIP_SPECIAL_FILETYPE);
                        wasSuccesfull = true;
                        System.Diagnostics.Debug.Print("File.Move successful");
                    }
                    catch
                    {
                        System.Diagnostics.Debug.Print("File.Move not possible");
                        System.Threading.Thread.Sleep(1000+timer);
                        //Abort after 10s
                        if(timer > 10)
                        {
                        
                            System.Diagnostics.Debug.Print("Timout File.Move");
                            // Returns from inside the try, so on a move timeout the temp folder is
                            // also kept.
                            return false;
                        }
                        else
                        {
                            wasSuccesfull = false;
                        }
                        timer++;
                    }
                }

                // Reset for the second retry loop, which has the same timing of up to 12 tries
                // over about 12 seconds; here a timeout ends the loop by setting the flag, not by
                // returning.
                wasSuccesfull = false;
                timer = 0;
                while (!wasSuccesfull)
                {
                    try
                    {
                        // Recursive delete of the temp folder that holds the generated
                        // Configuration.xml; the templates were packed straight from the
                        // workspace, not from here.
                        System.IO.Directory.Delete(ConfigurationSettings.ConfigurationFileName + "_Temp", true);
                        wasSuccesfull = true;
                        System.Diagnostics.Debug.Print("Directory.Delete successful");
                    }
                    catch
                    {
                        System.Diagnostics.Debug.Print("Directory.Delete not possible");
                        System.Threading.Thread.Sleep(1000 + timer);
                        //Abort after 10s
                        if (timer > 10)
                        {

                            wasSuccesfull = true;
                            System.Diagnostics.Debug.Print("Timeout Directory.Delete");
                        }
                        else
                        {
                            wasSuccesfull = false;
                        }
                        timer++;
                    }
                }
                // Reached once the archive is moved, even if removing the temp folder timed out.
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromConfigurationFile SaveProfil: " + e.Message + " " + e.Source + " " + e.InnerException);
                return false;
            }

        }
        //________________________________________________________________________________

        private bool createXMLConfigurationFile(string TempFileDirectory, string XMLFileName)
        {
            try
            {
                System.Xml.XmlWriterSettings xmlWriterSttings = new System.Xml.XmlWriterSettings();
                // The indentation matters beyond layout: readXMLConfigurationFile steps through
                // the user-group part node by node and counts on the whitespace nodes that Indent
                // = true puts between elements.
                xmlWriterSttings.Indent = true;
                xmlWriterSttings.IndentChars = " ";
                xmlWriterSttings.NewLineOnAttributes = true;

                // Creates the temp folder if it is missing; XmlWriter.Create then overwrites any
                // Configuration.xml already there.
                System.IO.Directory.CreateDirectory(TempFileDirectory);
                using (System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(TempFileDirectory + "\\" + XMLFileName, xmlWriterSttings))
                {
                    // Get settings

                    ProjectProperties ProjectPropertiesSettings = (ProjectProperties)lstSettings[(int)(enGeneralSettingsPosition.iProjectProperties)];
                    // Each of the three settings is read from its slot by cast, so each slot must
                    // already hold the matching type or the method returns false.
                    UserAdministration UserAdministrationSettings = (UserAdministration)lstSettings[(int)(enGeneralSettingsPosition.iUserAdministration)];
                    CelAlarms CelAlarmsSettings = (CelAlarms)lstSettings[(int)(enGeneralSettingsPosition.iCelAlarms)];
                    // Write settings

                    xmlWriter.WriteComment("Project configuration");
                    // Root element. The element order below is exactly the order
                    // readXMLConfigurationFile expects, so a new value must be added at the same
                    // place in both methods.
                    xmlWriter.WriteStartElement("Configuration");
                    //_________________________________________________________________________
                    xmlWriter.WriteStartElement("ProjectProperties");
                    xmlWriter.WriteStartElement("ProjectDescription");
                    // A null string makes ToString() throw, which ends the method with false.
                    // Booleans are written as "True" or "False", which Convert.ToBoolean reads
                    // back.
                    xmlWriter.WriteElementString("Author", ProjectPropertiesSettings.Author.ToString());
                    xmlWriter.WriteElementString("Manager", ProjectPropertiesSettings.Manager.ToString());
                    xmlWriter.WriteElementString("Company", ProjectPropertiesSettings.Company.ToString());
                    xmlWriter.WriteElementString("Comment", ProjectPropertiesSettings.Comment.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Network");
                    xmlWriter.WriteElementString("NetActive", ProjectPropertiesSettings.NetActive.ToString());
                    xmlWriter.WriteElementString("NetServer", ProjectPropertiesSettings.NetServer);
                    xmlWriter.WriteElementString("NetSB", ProjectPropertiesSettings.NetSB);
                    xmlWriter.WriteElementString("NetType", ProjectPropertiesSettings.NetType.ToString());
                    xmlWriter.WriteEndElement();   
                    xmlWriter.WriteStartElement("NetworkAuthorization");
                    xmlWriter.WriteElementString("NetTokenActive", ProjectPropertiesSettings.NetTokenActive.ToString());
                    xmlWriter.WriteElementString("NetTokenQuestion", ProjectPropertiesSettings.NetTokenQuestion.ToString());
                    xmlWriter.WriteElementString("NetTokenQuit", ProjectPropertiesSettings.NetTokenQuit.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("HistoryOfChanges");
                    xmlWriter.WriteElementString("ChangeLogAktiv", ProjectPropertiesSettings.ChangeLogAktiv.ToString());
                    xmlWriter.WriteElementString("ChangeLogState", ProjectPropertiesSettings.ChangeLogState.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    //_________________________________________________________________________
                    xmlWriter.WriteStartElement("CELAndAlarm");
                    xmlWriter.WriteStartElement("ChronologicEventListAndAlarmMessageList");
                    xmlWriter.WriteElementString("CELAdminActive", CelAlarmsSettings.CELAdminActive.ToString());
                    xmlWriter.WriteElementString("CELSpontan", CelAlarmsSettings.CELSpontan.ToString());
                    xmlWriter.WriteElementString("CELSysMsgPrint", CelAlarmsSettings.CELSysMsgPrint.ToString());
                    xmlWriter.WriteElementString("EditSignature", CelAlarmsSettings.EditSignature.ToString());
                    xmlWriter.WriteElementString("CELLongDynLimits", CelAlarmsSettings.CELLongDynLimits.ToString());
                    xmlWriter.WriteElementString("CELTextLen", CelAlarmsSettings.CELTextLen.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("DataStorageCEL");
                    xmlWriter.WriteElementString("CELMemCount", CelAlarmsSettings.CELMemCount.ToString());
                    xmlWriter.WriteElementString("SaveCelStack", CelAlarmsSettings.SaveCelStack.ToString());
                    xmlWriter.WriteElementString("CelOnlyStack", CelAlarmsSettings.CelOnlyStack.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Logging");
                    xmlWriter.WriteElementString("AlarmCELAcknowledge", CelAlarmsSettings.AlarmCELAcknowledge.ToString());
                    xmlWriter.WriteElementString("CELPokeAck", CelAlarmsSettings.CELPokeAck.ToString());
                    xmlWriter.WriteElementString("RecipeWriteToCEL", CelAlarmsSettings.RecipeWriteToCEL.ToString());
                    xmlWriter.WriteElementString("RecipeChangeToCEL", CelAlarmsSettings.RecipeChangeToCEL.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("AlarmGroups");
                    // An empty list still writes the AlarmGroups element with no children; the
                    // reader accepts that because it loops until the AlarmClasses start tag.
                    if (CelAlarmsSettings.AlarmGroups.Count > 0)
                    {
                        for (int i = 0; i < CelAlarmsSettings.AlarmGroups.Count; i++)
                        {
                            xmlWriter.WriteElementString("AlarmGroup", CelAlarmsSettings.AlarmGroups[i].ToString());
                        }
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("AlarmClasses");
                    if (CelAlarmsSettings.AlarmClasses.Count > 0)
                    {
                        for (int i = 0; i < CelAlarmsSettings.AlarmClasses.Count; i++)
                        {
                            xmlWriter.WriteElementString("AlarmClass", CelAlarmsSettings.AlarmClasses[i].ToString());
                        }
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    //_________________________________________________________________________
                    xmlWriter.WriteStartElement("UserAdministration");
                    xmlWriter.WriteStartElement("UserAdministrationSettings");
                    xmlWriter.WriteElementString("DelUser", UserAdministrationSettings.DelUser.ToString());
                    xmlWriter.WriteElementString("MinPwLength", UserAdministrationSettings.MinPwLength.ToString());
                    xmlWriter.WriteElementString("PWValid", UserAdministrationSettings.PWValid.ToString());
                    xmlWriter.WriteElementString("UserTries", UserAdministrationSettings.UserTries.ToString());
                    xmlWriter.WriteElementString("PasswordTries", UserAdministrationSettings.PasswordTries.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("UserAdministrationStorage");
                    xmlWriter.WriteElementString("UseActiveDirectory", UserAdministrationSettings.UseActiveDirectory.ToString());
                    xmlWriter.WriteElementString("ADAM", UserAdministrationSettings.ADAM.ToString());
                    xmlWriter.WriteElementString("ADAMUser", UserAdministrationSettings.ADAMUser.ToString());
                    xmlWriter.WriteElementString("ADAMPwd", UserAdministrationSettings.ADAMPwd.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("LogInLogOut");
                    xmlWriter.WriteElementString("AutoLogout", UserAdministrationSettings.AutoLogout.ToString());
                    xmlWriter.WriteElementString("AutoLogoutTime", UserAdministrationSettings.AutoLogoutTime.ToString());
                    xmlWriter.WriteElementString("TempLogin", UserAdministrationSettings.TempLogin.ToString());
                    xmlWriter.WriteElementString("DisabledButtonStyle", UserAdministrationSettings.DisabledButtonStyle.ToString());
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("UserLevelList");
                    if (UserAdministrationSettings.UserLevelList.Count > 0)
                    {
                        foreach (KeyValuePair<int, string> kvp in UserAdministrationSettings.UserLevelList)
                        {
                            // Each level is one text value "key;name", e.g. key 3 with name
                            // "Operator" gives "3;Operator"; the reader splits it at ';' again.
                            xmlWriter.WriteElementString("UserLevel", kvp.Key.ToString() + ";" + kvp.Value);
                        }
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("UserGroups");
                    if (UserAdministrationSettings.UserGroups.Count > 0)
                    {
                        foreach (KeyValuePair<string, int[]> kvp in UserAdministrationSettings.UserGroups)
                        {
                            // A group is written as a UserGroup element followed by a sibling
                            // UserGroupLevels element, not nested inside it, and the reader pairs
                            // them by that order. Group "Shift" with levels [1, 3] gives
                            // <UserGroup>Shift</UserGroup> then <UserGroupLevels> with two
                            // UserGroupLevel children.
                            xmlWriter.WriteElementString("UserGroup", kvp.Key);
                            int[] lstTemp = kvp.Value;
                            // A group with no levels yields an empty UserGroupLevels element,
                            // which the reader detects with IsEmptyElement.
                            xmlWriter.WriteStartElement("UserGroupLevels");
                            for (int i = 0; i < lstTemp.Length; i++)
                            {
                                xmlWriter.WriteElementString("UserGroupLevel", lstTemp[i].ToString());

                            }
                            xmlWriter.WriteEndElement();
                        }
                    }
                    // Closes UserGroups, then UserAdministration, then the Configuration root.
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                    xmlWriter.Flush();
                    xmlWriter.Close();
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a failed cast or a null string, gives false; a partly
                // written file may stay in the temp folder.
                System.Diagnostics.Debug.Print("ERROR ProfilFromConfigurationFile createXMLProjectProperties: " + e.Message);
                return false;
            }
        }
        //________________________________________________________________________________

        private bool readXMLConfigurationFile(string TempFileDirectory, string XMLFileName)
        {
            XmlTextReader xmlTextReader = null;
            try
            {
                xmlTextReader = new XmlTextReader(TempFileDirectory + "\\" + XMLFileName);
                // With no resolver, external resources the file refers to, such as a DTD, are not
                // loaded.
                xmlTextReader.XmlResolver = null;
                // Values found in the XML overwrite the constructor defaults. ProjectName is not
                // in the file, so it is always empty after a load.
                ProjectProperties ProjectPropertiesSettings = new ProjectProperties("ProjectProperties_Config");
                UserAdministration UserAdministrationSettings = new UserAdministration("ProjecttProperties_Config");
                CelAlarms CelAlarmsSettings = new CelAlarms("CelAlarms_Config");

                // Read configuration

                xmlTextReader.ReadStartElement("Configuration");

                // The previous ReadStartElement moved past non-content nodes such as the leading
                // comment before checking the name. Like it, each ReadStartElement,
                // ReadElementString and ReadEndElement here throws when the next element is not
                // the named one, so any change in element order makes the whole read fail.
                xmlTextReader.ReadStartElement("ProjectProperties");
                // ProjectDescription
                xmlTextReader.ReadStartElement("ProjectDescription");
                ProjectPropertiesSettings.Author = xmlTextReader.ReadElementString("Author");
                ProjectPropertiesSettings.Manager = xmlTextReader.ReadElementString("Manager");
                ProjectPropertiesSettings.Company = xmlTextReader.ReadElementString("Company");
                ProjectPropertiesSettings.Comment = xmlTextReader.ReadElementString("Comment");
                xmlTextReader.ReadEndElement();
                // Network
                xmlTextReader.ReadStartElement("Network");
                // Convert.ToBoolean accepts "True" or "False" in any casing; empty or other text
                // throws a FormatException and the read returns false.
                ProjectPropertiesSettings.NetActive = Convert.ToBoolean(xmlTextReader.ReadElementString("NetActive"));
                ProjectPropertiesSettings.NetServer = xmlTextReader.ReadElementString("NetServer");
                ProjectPropertiesSettings.NetSB= xmlTextReader.ReadElementString("NetSB");
                // Convert.ToInt32 throws for text that is not a number or lies outside the int
                // range, which also ends the read with false.
                ProjectPropertiesSettings.NetType = Convert.ToInt32(xmlTextReader.ReadElementString("NetType"));
                xmlTextReader.ReadEndElement();
                // NetworkAuthorization
                xmlTextReader.ReadStartElement("NetworkAuthorization");
                ProjectPropertiesSettings.NetTokenActive = Convert.ToBoolean(xmlTextReader.ReadElementString("NetTokenActive"));
                ProjectPropertiesSettings.NetTokenQuestion = Convert.ToInt32(xmlTextReader.ReadElementString("NetTokenQuestion"));
                ProjectPropertiesSettings.NetTokenQuit = Convert.ToInt32(xmlTextReader.ReadElementString("NetTokenQuit"));
                xmlTextReader.ReadEndElement();
                // HistoryOfChanges
                xmlTextReader.ReadStartElement("HistoryOfChanges");
                ProjectPropertiesSettings.ChangeLogAktiv = Convert.ToBoolean(xmlTextReader.ReadElementString("ChangeLogAktiv"));
                ProjectPropertiesSettings.ChangeLogState = Convert.ToInt32(xmlTextReader.ReadElementString("ChangeLogState"));
                xmlTextReader.ReadEndElement();

                xmlTextReader.ReadEndElement();

                // CELAndAlarm
                xmlTextReader.ReadStartElement("CELAndAlarm");
                // ChronologicEventListAndAlarmMessageList
                xmlTextReader.ReadStartElement("ChronologicEventListAndAlarmMessageList");
                CelAlarmsSettings.CELAdminActive = Convert.ToBoolean(xmlTextReader.ReadElementString("CELAdminActive"));    //autorstart
                CelAlarmsSettings.CELSpontan = Convert.ToBoolean(xmlTextReader.ReadElementString("CELSpontan"));            //spontandatenbank
                CelAlarmsSettings.CELSysMsgPrint = Convert.ToBoolean(xmlTextReader.ReadElementString("CELSysMsgPrint"));    //systemnachrichten
                CelAlarmsSettings.EditSignature = Convert.ToBoolean(xmlTextReader.ReadElementString("EditSignature"));      //unterschrift
                CelAlarmsSettings.CELLongDynLimits =  Convert.ToBoolean(xmlTextReader.ReadElementString("CELLongDynLimits"));//laengendynamischegrenzenfuerCELtexte
                CelAlarmsSettings.CELTextLen = Convert.ToInt32(xmlTextReader.ReadElementString("CELTextLen"));              //grenzefuerlaengendynalgestexte
                xmlTextReader.ReadEndElement();
                //DataStorageCEL
                xmlTextReader.ReadStartElement("DataStorageCEL");
                CelAlarmsSettings.CELMemCount = Convert.ToInt32(xmlTextReader.ReadElementString("CELMemCount"));            //maximaleanzahleintraegeCEL
                CelAlarmsSettings.SaveCelStack = Convert.ToBoolean(xmlTextReader.ReadElementString("SaveCelStack"));        //CELdatenzwischenspeichern
                CelAlarmsSettings.CelOnlyStack = Convert.ToInt32(xmlTextReader.ReadElementString("CelOnlyStack"));          //wieoftCELdatenspeichern
                xmlTextReader.ReadEndElement();
                //Logging
                xmlTextReader.ReadStartElement("Logging");
                CelAlarmsSettings.AlarmCELAcknowledge = Convert.ToBoolean(xmlTextReader.ReadElementString("AlarmCELAcknowledge"));  //aktivieren
                CelAlarmsSettings.CELPokeAck = Convert.ToBoolean(xmlTextReader.ReadElementString("CELPokeAck"));                    //aktivieren
                CelAlarmsSettings.RecipeWriteToCEL = Convert.ToInt32(xmlTextReader.ReadElementString("RecipeWriteToCEL"));          //schreibeninCEL
                CelAlarmsSettings.RecipeChangeToCEL = Convert.ToInt32(xmlTextReader.ReadElementString("RecipeChangeToCEL"));        //bearbeiten
                xmlTextReader.ReadEndElement();

                // AlarmGroups      AlarmGroup
                xmlTextReader.ReadStartElement("AlarmGroups");
                // Walks node by node until the AlarmClasses start tag. IsStartElement first moves
                // to the next content node, skipping whitespace, so the loop sees each AlarmGroup
                // start tag and finally the AlarmGroups end tag, which the trailing Read steps
                // over. For an AlarmGroup start, two Reads take its text and its end tag, e.g.
                // <AlarmGroup>A</AlarmGroup> adds "A".
                while (!xmlTextReader.IsStartElement("AlarmClasses"))
                {
                    if (xmlTextReader.Name == "AlarmGroup")
                    {
                        xmlTextReader.Read();
                        CelAlarmsSettings.AlarmGroups.Add(xmlTextReader.Value);
                        xmlTextReader.Read();
                    }
                    xmlTextReader.Read();
                }

                // AlarmClasses      AlarmClass
                xmlTextReader.ReadStartElement("AlarmClasses");
                // Same walk for alarm classes, ending at the UserAdministration start tag. The end
                // tags of AlarmClasses and CELAndAlarm are stepped over inside this loop, which is
                // why CELAndAlarm has no ReadEndElement.
                while (!xmlTextReader.IsStartElement("UserAdministration"))
                {
                    if (xmlTextReader.Name == "AlarmClass")
                    {
                        xmlTextReader.Read();
                        CelAlarmsSettings.AlarmClasses.Add(xmlTextReader.Value);
                        xmlTextReader.Read();
                    }
                    xmlTextReader.Read();
                }
                //________________________________________________________________________________
                // UserAdministration
                xmlTextReader.ReadStartElement("UserAdministration");

                // UserAdministrationSettings
                xmlTextReader.ReadStartElement("UserAdministrationSettings");
                UserAdministrationSettings.DelUser = Convert.ToBoolean(xmlTextReader.ReadElementString("DelUser"));
                UserAdministrationSettings.MinPwLength = Convert.ToInt32(xmlTextReader.ReadElementString("MinPwLength"));
                UserAdministrationSettings.PWValid = Convert.ToInt32(xmlTextReader.ReadElementString("PWValid"));
                UserAdministrationSettings.UserTries = Convert.ToInt32(xmlTextReader.ReadElementString("UserTries"));
                UserAdministrationSettings.PasswordTries = Convert.ToInt32(xmlTextReader.ReadElementString("PasswordTries"));
                xmlTextReader.ReadEndElement();
                // UserAdministrationStorage
                xmlTextReader.ReadStartElement("UserAdministrationStorage");
                UserAdministrationSettings.UseActiveDirectory = Convert.ToInt32(xmlTextReader.ReadElementString("UseActiveDirectory"));
                UserAdministrationSettings.ADAM = xmlTextReader.ReadElementString("ADAM");
                UserAdministrationSettings.ADAMUser = xmlTextReader.ReadElementString("ADAMUser");
                UserAdministrationSettings.ADAMPwd = xmlTextReader.ReadElementString("ADAMPwd");
                xmlTextReader.ReadEndElement();
                // LogInLogOut
                xmlTextReader.ReadStartElement("LogInLogOut");
                UserAdministrationSettings.AutoLogout = Convert.ToBoolean(xmlTextReader.ReadElementString("AutoLogout"));
                UserAdministrationSettings.AutoLogoutTime = Convert.ToInt32(xmlTextReader.ReadElementString("AutoLogoutTime"));
                UserAdministrationSettings.TempLogin = Convert.ToBoolean(xmlTextReader.ReadElementString("TempLogin"));
                UserAdministrationSettings.DisabledButtonStyle = Convert.ToInt32(xmlTextReader.ReadElementString("DisabledButtonStyle"));
                xmlTextReader.ReadEndElement();
                // UserLevelList
                xmlTextReader.ReadStartElement("UserLevelList");
                // Same walk for user levels, ending at the UserGroups start tag.
                while (!xmlTextReader.IsStartElement("UserGroups"))
                {
                    if (xmlTextReader.Name == "UserLevel")
                    {
                        xmlTextReader.Read();
                        string strTemp = xmlTextReader.Value;
                        // Splits at every ';': "3;Operator" gives key 3 and "Operator", while
                        // "3;Op;Night" keeps only "Op". A repeated key makes Dictionary.Add throw,
                        // and the whole read fails.
                        string[] levelAndName = strTemp.Split(';');
                        // levelAndName[1] throws if the stored text has no ';'.
                        UserAdministrationSettings.UserLevelList.Add(Convert.ToInt32(levelAndName[0]),levelAndName[1]);
                        xmlTextReader.Read();
                    }
                    xmlTextReader.Read();
                }
                // UserGroups
                string groupName = string.Empty;
                // Levels of the group being read; cleared after each group is stored.
                List<int> groupLevels = new List<int>();
                xmlTextReader.ReadStartElement("UserGroups");
                // Runs to the end of the document; once the groups are done, the remaining end
                // tags match neither name and are read past. This part counts nodes exactly and
                // relies on the whitespace nodes that XmlTextReader reports by default, together
                // with the indentation the writer puts between elements.
                while (xmlTextReader.Read())
               
                {
                    if (xmlTextReader.Name == "UserGroup")
                    {
                        xmlTextReader.Read();
                        groupName = xmlTextReader.Value;
                        System.Diagnostics.Debug.Print(groupName);
                        // Three Reads step over the UserGroup end tag and the indentation
                        // whitespace, landing on the UserGroupLevels start tag that follows. For
                        // <UserGroup>Shift</UserGroup>, groupName becomes "Shift".
                        xmlTextReader.Read(); xmlTextReader.Read(); xmlTextReader.Read();
                    }
                    if (xmlTextReader.Name == "UserGroupLevels")
                    {
                        // An empty element (a group with no levels) has no whitespace to skip.
                        if (!xmlTextReader.IsEmptyElement)
                            xmlTextReader.Read();
                        // Each pass either takes one UserGroupLevel (text, end tag, then the
                        // whitespace after it) or, on any other node, stores the group. With
                        // levels 1 and 3, the loop reads both, meets the UserGroupLevels end tag,
                        // and adds "Shift" with [1, 3]; with an empty element, the first node is
                        // whitespace and the group is stored with no levels.
                        while (xmlTextReader.Read())
                        {
                            if (xmlTextReader.Name == "UserGroupLevel")
                            {
                                xmlTextReader.Read();
                                int level = Convert.ToInt32(xmlTextReader.Value);
                                groupLevels.Add(level);
                                System.Diagnostics.Debug.Print(level.ToString());
                                xmlTextReader.Read(); 
                                xmlTextReader.Read();
                            }
                            else
                            {
                                System.Diagnostics.Debug.Print(groupName);
                                // ToArray makes a new array, so clearing the list afterwards
                                // leaves the stored levels intact. A duplicate group name makes
                                // Add throw.
                                UserAdministrationSettings.UserGroups.Add(groupName, groupLevels.ToArray());
                                groupName = string.Empty;
                                groupLevels.Clear();
                                break;
                            }
                        }
                    }
                }

                                
                
                


                xmlTextReader.Close();

                lstSettings[(int)(enGeneralSettingsPosition.iProjectProperties)] = ProjectPropertiesSettings;
                lstSettings[(int)(enGeneralSettingsPosition.iUserAdministration)] = UserAdministrationSettings;
                lstSettings[(int)(enGeneralSettingsPosition.iCelAlarms)] = CelAlarmsSettings;
                
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromConfigurationFile readXMLConfigurationFile: " + e.Message);
                // The file is released so the temp folder can be deleted.
                if (xmlTextReader != null)
                    xmlTextReader.Close();
                return false;
            }

        }

        //________________________________________________________________________________

        private bool addFileToZip(string destZIPName, string sourceFileName, string destZIPfolder)
        {
            try
            {
                // Only the file name is kept; folders in sourceFileName do not appear in the part
                // name.
                string tempPathWithFileName = System.IO.Path.GetFileName(sourceFileName);

                // Builds the part name from folder and file: "screens" and "Overview.xml" give
                // "/screens/Overview.xml", and an empty folder with "Configuration.xml" gives
                // "/Configuration.xml" at the package root.
                Uri partUri = PackUriHelper.CreatePartUri(new Uri(destZIPfolder + "/" + tempPathWithFileName, UriKind.Relative));


                // OpenOrCreate adds to an existing package, and disposing it at the end of the
                // using block writes the change to the file. Each call opens and closes the
                // package once, so a save reopens it for every file.
                using (Package package = System.IO.Packaging.Package.Open(destZIPName, System.IO.FileMode.OpenOrCreate))
                {
                    // An existing part of the same name is removed first, because CreatePart
                    // throws for a name already present; a repeated add therefore replaces the
                    // stored file.
                    if (package.PartExists(partUri))
                    {
                        package.DeletePart(partUri);
                    }
                    // Every part gets the text/xml content type and normal compression, whatever
                    // the file's extension.
                    System.IO.Packaging.PackagePart packagePart = package.CreatePart(partUri, System.Net.Mime.MediaTypeNames.Text.Xml, System.IO.Packaging.CompressionOption.Normal);

                    using (FileStream fileStream = new FileStream(sourceFileName, FileMode.Open, FileAccess.Read))
                    {
                        copyStream(fileStream, packagePart.GetStream());

                        fileStream.Dispose();
                    }

                }
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromConfigurationFile addFileToZip: " + e.Message);
                return false;
            }
        }
        //________________________________________________________________________________

        private void copyStream(FileStream inputStream, Stream outputStream)
        {
            // The buffer is the file length capped at BUFFER_SIZE: a 10,000-byte file gets 4096
            // bytes and is copied as 4096 + 4096 + 1808, and a 100-byte file gets 100. The cap
            // also keeps the value within int range for the conversion below.
            long bufferSize = inputStream.Length < BUFFER_SIZE ? inputStream.Length : BUFFER_SIZE;
            byte[] buffer = new byte[Convert.ToInt32(bufferSize)];
            int bytesRead = 0;
            // An empty file gives a zero-length buffer; Read then returns 0 at once and nothing is
            // written.
            while ((bytesRead = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, bytesRead);
            }
        }
        //________________________________________________________________________________

        private bool decompressZipAndLoadFiles(string ZIPFile, string DestinationDirectory)
        {
            try
            {
                //Open the Zip archive using System.IO.Packaging.Package
                // The caller deletes this folder by the same name after loading.
                string destResultDiretory = System.IO.Path.GetFullPath(DestinationDirectory + "_Temp");
                // Creates the temp folder under the current directory if it is missing; files
                // already in it stay unless a part with the same name overwrites them.
                System.IO.Directory.CreateDirectory(destResultDiretory);

                // ZIPFile is the archive path without extension, and ".cof" is appended here. Only
                // its file name is used for the working copy, which lands in the current
                // directory: "<dir>\Plant1" gives "Plant1.cof", which is then renamed to
                // "Plant1.zip".
                string strTempNameOnly = System.IO.Path.GetFileName(ZIPFile);
                // Neither File.Copy nor File.Move here overwrites, so a "Plant1.cof" or
                // "Plant1.zip" already in the current directory makes the call throw and the load
                // return false.
                System.IO.File.Copy(ZIPFile + ZIP_SPECIAL_FILETYPE, strTempNameOnly + ZIP_SPECIAL_FILETYPE);

                System.IO.File.Move(strTempNameOnly + ZIP_SPECIAL_FILETYPE, strTempNameOnly + ".zip" );

                using (FileStream fs = new FileStream(strTempNameOnly + ".zip", FileMode.Open))
                {
                    // Opened read-only over the copied file. GetParts does not list the package's
                    // content-types entry, so only stored files are extracted.
                    ZipPackage package = (ZipPackage)Package.Open(fs, FileMode.Open, FileAccess.Read);

                    // Collect the URIs of all parts
                    List<Uri> partUris = new List<Uri>();
                    foreach (PackagePart part in package.GetParts())
                    {
                        partUris.Add(part.Uri);

                    }

                    foreach (Uri uUri in partUris)
                    {
                        if (package.PartExists(uUri))
                        {
                            
                            //Get the part 
                            ZipPackagePart part = (ZipPackagePart)package.GetPart(uUri);

                            Stream stream = part.GetStream();

                            // Part URIs keep spaces and other characters escaped, e.g. "%20". They
                            // are turned back for the file name on disk.
                            string exportFileName = Uri.UnescapeDataString(getPathFromUriAndCreateDirectories(destResultDiretory, uUri));

                            // Create truncates a file left from an earlier load.
                            using (FileStream fileStream = new FileStream(exportFileName, System.IO.FileMode.Create))
                            {

                                // Copies in 1 MiB chunks; Read may return fewer bytes than asked
                                // for, and only that count is written each time.
                                int chunkSize = 1024 * 1024;
                                byte[] buffer = new byte[chunkSize];
                                int index;

                                while ((index = stream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    fileStream.Write(buffer, 0, index);
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Print(e.Message + " " + e.Source);
                return false;
            }

        }

        /// <summary>
        /// Turns a part URI into a path under destResultDiretory and creates its folders.
        /// "/screens/Overview.xml" becomes "\screens\Overview.xml" and splits into "", "screens"
        /// and "Overview.xml": the empty first piece is skipped, "screens" is created under
        /// destResultDiretory, and the result is destResultDiretory + "\screens\Overview.xml". The
        /// leading slash supplies the separator, and each folder piece is created directly under
        /// destResultDiretory.
        /// </summary>
        private string getPathFromUriAndCreateDirectories(string destResultDiretory, Uri uUri)
        {
            string[] strTemp;
            string strDirectory = string.Empty;
            strDirectory = uUri.OriginalString.Replace("/", "\\");
            strTemp = strDirectory.Split('\\');
            for (int i = 0; i < strTemp.Length - 1; i++)
            {
                if (!strTemp[i].Equals(""))
                {
                    System.IO.Directory.CreateDirectory(destResultDiretory + "\\" + strTemp[i]);

                }
            }
            return destResultDiretory + strDirectory;
        }

    }
}
