/*
 * Runs the wizard's logic: it keeps the current profile whose settings the tabs edit, collects
 * template files from a temporary working folder into six import dictionaries, switches the
 * profile source and writes everything into a destination profile. The working folder must exist
 * (CreateWorkingFolder) and hold the files before AddXMLToProjectCollection can record them, since
 * only files found on disk are added. The import dictionaries are passed by reference to the
 * destination profile in SetProfilToCorrectDestination, which then saves. DeleteWorkingFolder
 * removes the folder and every file the dictionaries point to.
 */
using System;
using System.IO;
using zenOn;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

namespace WorkspaceAddin
{
    /// <summary>
    /// This class controls all application logic.
    /// </summary>
    class SettingsManager
    {
        /// <summary>
        /// Static, so every instance uses the same folder; file paths below are built by adding
        /// backslash-separated subfolder and file names to it.
        /// </summary>
        private static string workingFolderName = Path.GetTempPath() + "/" + "PharmaWorkingFolder543";
        /// <summary>
        /// Each entry must equal one of the switch constants below, so that every folder
        /// CreateWorkingFolder makes has a matching case in AddXMLToProjectCollection.
        /// </summary>
        private static string[] subdirectories = { "Symbols", "Screens", "Reports", "DataTypes", "ColorPalettes", "ReactionMatrix" };

        /// <summary>
        /// Reported through IsProfilFromConfiguration and changed only in
        /// GetProfilFromCorrectProfil.
        /// </summary>
        private bool isProfilFromConfigurationFile = true;
        /// <summary>
        /// Starts as a base Profil, which supplies the five default settings objects but cannot
        /// load or save.
        /// </summary>
        private Profil currentProfil = new Profil(workingFolderName, subdirectories);

        private zenOn.IZenWorkspace zenCurrentWorkspace;
        /// <summary>
        /// The constructor replaces this list with a reference to currentProfil's list, so both
        /// names refer to the same entries.
        /// </summary>
        private List<Settings> lstWizardSettings = new List<Settings>();

        //Arrays for import.
        //Dictionary<filename, path>
        
        private Dictionary<string, string> dicImportsOfScreens = new Dictionary<string, string>();
        /// <summary>
        /// Keys are file names without extension and values are full paths; a name can appear only
        /// once per dictionary.
        /// </summary>
        private Dictionary<string, string> dicImportsOfDatatypes = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfColorPalattes = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfReactionMatrix = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfReports = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfSymbols = new Dictionary<string, string>();

        private const string symbols = "Symbols";
        private const string screens = "Screens";
        private const string reports = "Reports";
        private const string dataTypes = "DataTypes";
        private const string colorPalettes = "ColorPalettes";
        private const string reactionMatrix = "ReactionMatrix";

        /// <summary>
        /// Read only by destination 3 of SetProfilToCorrectDestination, as the name of the project
        /// to create.
        /// </summary>
        public string ProjectName { get; set; }
        public string Symbols { get { return symbols; } }
        public string Screens { get { return screens; } }
        public string Reports { get { return reports; } }
        public string DataTypes { get { return dataTypes; } }
        public string ColorPalettes { get { return colorPalettes; } }
        public string ReactionMatrix { get { return reactionMatrix; } }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="CurrentWorkspace"></param>
        public SettingsManager(zenOn.IZenWorkspace CurrentWorkspace)
        {
            // Shares the list object rather than copying it, so tab setters write straight into
            // currentProfil's settings.
            lstWizardSettings = currentProfil.ListSettings;
            zenCurrentWorkspace = CurrentWorkspace;
        }

        /// <summary>
        /// Add an xml file to the appropriate collection.
        /// Subdirectorues are defined in the static "subdirectories" variable.
        /// </summary>
        /// <param name="Subdirectory"></param>
        /// <param name="NameOfFile"></param>
        public void AddXMLToProjectCollection(string Subdirectory, string NameOfFile)
        {
            // Matching is exact and case-sensitive; an unknown subdirectory is ignored. Reports
            // look for ".xrs" and the rest for ".xml", so ("Reports", "Daily") checks
            // workingFolder\Reports\Daily.xrs.
            switch(Subdirectory)
            {
                case symbols:
                    addXMLFileProject(Symbols, NameOfFile, ".xml", dicImportsOfSymbols);
                    break;
                case screens:
                    addXMLFileProject(Screens, NameOfFile, ".xml", dicImportsOfScreens);
                    break;
                case reports:
                    addXMLFileProject(Reports, NameOfFile, ".xrs", dicImportsOfReports);
                    break;
                case dataTypes:
                    addXMLFileProject(DataTypes, NameOfFile, ".xml", dicImportsOfDatatypes);
                    break;
                case colorPalettes:
                    addXMLFileProject(ColorPalettes, NameOfFile, ".xml", dicImportsOfColorPalattes);
                    break;
                case reactionMatrix:
                    addXMLFileProject(ReactionMatrix, NameOfFile, ".xml", dicImportsOfReactionMatrix);
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Delete all elements from the collection
        /// </summary>
        public void DeleteProjectScreenCollection()
        {
            // Clears in place, so any destination profile already handed this dictionary sees it
            // empty as well.
            dicImportsOfScreens.Clear();
        }

        /// <summary>
        /// Delete all elements from collection
        /// </summary>
        public void DeleteProjectDatatypesCollection()
        {
            dicImportsOfDatatypes.Clear();
        }

        /// <summary>
        /// Delete all elements from collection
        /// </summary>
        public void DeleteProjectColorPalattesCollection()
        {
            dicImportsOfColorPalattes.Clear();
        }

        /// <summary>
        /// Delete all elements from the collection
        /// </summary>
        public void DeleteProjectReactionMatrixCollection()
        {
            dicImportsOfReactionMatrix.Clear();
        }

        /// <summary>
        /// Delete all elements from the collection
        /// </summary>
        public void DeleteProjectReportsCollection()
        {
            dicImportsOfReports.Clear();
        }

        /// <summary>
        /// Delete all elements from the collection
        /// </summary>
        public void DeleteProjectSymbolsCollection()
        {
            dicImportsOfSymbols.Clear();
        }

        /// <summary>
        /// Get the working folder path
        /// </summary>
        /// <returns></returns>
        public string GetWorkingFolder()
        {
            return workingFolderName;
        }

        /// <summary>
        /// Returns the appropriate profile determined by "isFromConfigurationFile" variable.
        /// Loads all settings values and returns true/false.
        /// </summary>
        /// <param name="isFromConfigurationFile"></param>
        /// <returns></returns>
        public bool GetProfilFromCorrectProfil(bool isFromConfigurationFile)
        {
            // Kept so that any failure below can put back the profile the tabs still point at.
            Profil previousProfil = currentProfil;
            try
            {
                if (isFromConfigurationFile)
                {
                    currentProfil = new ProfilFromConfigurationFile(workingFolderName, subdirectories);
                    // Only the GeneralSettings entry (index 0) is taken from the wizard before
                    // loading; the other four come from the newly created profile.
                    currentProfil.ListSettings[0] = lstWizardSettings[0]; //In this block the general settings tab needs to be initialized. 
                    isProfilFromConfigurationFile = true;
                }
                else
                {
                    currentProfil = new ProfilFromProject(workingFolderName, subdirectories);
                    // Only the project-based profile gets the workspace before loading, since its
                    // settings come from the active project.
                    currentProfil.InitZenonWorkspace(zenCurrentWorkspace);
                    isProfilFromConfigurationFile = false;
                }
                // A profile that fails to load is dropped, and the tabs keep the previous one.
                if (!currentProfil.LoadProfil())
                {
                    currentProfil = previousProfil;
                    return false;
                }

                // Switched only on success, so after a failure the tabs keep editing the previous
                // profile's list.
                lstWizardSettings = currentProfil.ListSettings;
                
                return true;
            }
            catch (Exception ex)
            {
                // Any failure puts the previous profile back, the one the tabs still edit.
                currentProfil = previousProfil;
                Debug.Print("ERROR GetProfilFromCorrectProfil: " + ex.Message + " " + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Transfers all settings from current profile to appropriate destination profile. 
        /// </summary>
        /// <param name="destination"></param>
        /// <returns></returns>
        public bool SetProfilToCorrectDestination(int destination)
        {
            // Kept as a base Profil for an unknown destination; its SaveProfil returns false, so
            // that case ends with false.
            Profil AuxProfil = new Profil(workingFolderName, subdirectories);           
            bool _retVal = true;

            // 1 writes to a configuration-file profile and 2 to the open project. 3 first creates
            // a new project named ProjectName and returns false without saving if creation fails.
            switch (destination)
            {
                case 1:
                    AuxProfil = new ProfilFromConfigurationFile(workingFolderName, subdirectories);
                    break;
                case 2:
                    AuxProfil = new ProfilFromProject(workingFolderName, subdirectories);
                    break;
                case 3:
                    AuxProfil = new ProfilFromProject(workingFolderName, subdirectories);
                    AuxProfil.InitZenonWorkspace(zenCurrentWorkspace);
                    AuxProfil.ProjectName = ProjectName;

                    if (!AuxProfil.CreateNewProject())
                    {
                        return false;
                    }
                    break;
                default:
                    _retVal = false;
                    break;
            }
            //Screens
            AuxProfil.DicScreensImport = dicImportsOfScreens;
            //Datatypes
            AuxProfil.DicDatatypesImport = dicImportsOfDatatypes;
            //Color Palattes
            AuxProfil.DicColorPalattesImport = dicImportsOfColorPalattes;
            //Reaction Matrix
            AuxProfil.DicReactionMatrixImport = dicImportsOfReactionMatrix;
            //Symbols
            AuxProfil.DicSymbolsImport = dicImportsOfSymbols;
            //Reports
            AuxProfil.DicReportsImport = dicImportsOfReports;

            // Every destination gets the workspace here, including the second call for destination
            // 3, which copies the active document's name into the profile if one exists.
            AuxProfil.InitZenonWorkspace(zenCurrentWorkspace);

            // Copies entries by position, which only works while the current profile's list has at
            // least as many entries in the same order, as the Profil constructor builds them.
            for (int i = 0; i < AuxProfil.ListSettings.Count; i++)
            {
                AuxProfil.ListSettings[i] = currentProfil.ListSettings[i];
            }

            // The result of the save alone decides the return value, overwriting the false set by
            // the default case.
            _retVal = AuxProfil.SaveProfil();

            return _retVal;
        }

        /// <summary>
        /// Profil getter
        /// </summary>
        public bool IsProfilFromConfiguration { get { return isProfilFromConfigurationFile; } }

        #region Getters & Setters
        /// <summary>
        /// Index 0 is used directly while the other tabs go through enGeneralSettingsPosition; each
        /// cast throws if the entry at that index is of a different type.
        /// </summary>
        public GeneralSettings Tab_GeneralSettings
        {
            get { return (GeneralSettings)lstWizardSettings[0]; }
            set { lstWizardSettings[0] = value; }
        }

        public ProjectProperties Tab_ProjectProperties
        {
            get { return (ProjectProperties)lstWizardSettings[(int)enGeneralSettingsPosition.iProjectProperties]; }
            set { lstWizardSettings[(int)enGeneralSettingsPosition.iProjectProperties] = value; }
        }

        public UserAdministration Tab_UserAdministration
        {
            get { return (UserAdministration)lstWizardSettings[(int)enGeneralSettingsPosition.iUserAdministration]; }
            set { lstWizardSettings[(int)enGeneralSettingsPosition.iUserAdministration] = value; }
        }

        public CelAlarms Tab_CelAlarm
        {
            get { return (CelAlarms)lstWizardSettings[(int)enGeneralSettingsPosition.iCelAlarms]; }
            set { lstWizardSettings[(int)enGeneralSettingsPosition.iCelAlarms] = value; }
        }

        public Templates Tab_Templates
        {
            get { return (Templates)lstWizardSettings[(int)enGeneralSettingsPosition.iDefaultTemplates]; }
            set { lstWizardSettings[(int)enGeneralSettingsPosition.iDefaultTemplates] = value; }
        }
        #endregion
        
        /// <summary>
        /// Creates working folder C:/Users/'username'/AppData/Local/Temp/.
        /// </summary>
        /// <returns></returns>
        public bool CreateWorkingFolder()
        {            
            // Any exception, such as missing permissions, gives false, possibly after some
            // subfolders were already created.
            bool _retVal = false;
            try
            {
                // CreateDirectory creates missing parent folders and does nothing if the folder
                // exists, so calling this again is harmless.
                Directory.CreateDirectory(workingFolderName);
                foreach(string item in subdirectories)
                {
                    Directory.CreateDirectory(workingFolderName + "\\" + item);
                }
                _retVal = true;
            }
            catch (Exception ex)
            {
                Debug.Print("ERROR SettingsManager CreateWorkingFolder : " + ex.Message);
                _retVal = false;
            }           
            return _retVal;
        }

        /// <summary>
        /// Deletes the working folder.
        /// </summary>
        /// <returns></returns>
        public bool DeleteWorkingFolder()
        {
            try
            {
                // Deletes recursively, removing every file the import dictionaries still point to;
                // a missing folder throws and gives false.
                Directory.Delete(workingFolderName, true);
                return true;
            }
            catch (Exception ex)
            {
                Debug.Print("ERROR SettingsManager DeleteWorkingFolder : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Add file to the collection for pharma.
        /// Takes the file from the working directory.
        /// </summary>
        /// <param name="TemplateFile"></param>
        /// <param name="NameOfFile"></param>
        /// <param name="FileExtention"></param>
        /// <returns></returns>
        private bool addXMLFileProject(string TemplateFile, string NameOfFile, string FileExtention, Dictionary<string, string> dicImports)
        {
            // A file that isn't on disk is skipped with false and the dictionary stays unchanged.
            if (File.Exists(workingFolderName + "\\" + TemplateFile + "\\" + NameOfFile + FileExtention))
            {
                DialogResult result;

                if (!dicImports.ContainsKey(NameOfFile))
                {
                    dicImports.Add(NameOfFile, workingFolderName + "\\" + TemplateFile + "\\" + NameOfFile + FileExtention);
                    return true;
                }

                // On a duplicate name the user decides: No keeps the existing entry and returns
                // false, Yes removes it and stores the path again.
                result = MessageBox.Show(NameOfFile + " already exists. Do you want to replace it?", "Confirm import", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    return false;
                }

                dicImports.Remove(NameOfFile);
                dicImports.Add(NameOfFile, workingFolderName + "\\" + TemplateFile + "\\" + NameOfFile + FileExtention);
                return true;               
            }
            return false;
        }
    }
}
