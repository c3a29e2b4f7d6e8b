/*
 * Sits between the wizard's tabs and the profile classes: it holds the current profile, exposes
 * its five settings objects as typed tab properties, and collects files chosen for import in six
 * maps keyed by file name. The tabs read and write lstWizardSettings, which starts as the very
 * list of the initial Profil, so edits land in that profile's list until a successful load
 * replaces it. GetProfilFromCorrectProfil loads a profile from a configuration file or from the
 * active project and falls back to the previous profile on failure. SetProfilToCorrectDestination
 * builds a new profile for the chosen target, gives it the import maps and the current settings
 * objects, and saves it. The working folder in the temp path, with one subfolder per file kind, is
 * made by CreateWorkingFolder and removed by DeleteWorkingFolder, which retries for about eleven
 * seconds.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using zenOn;

#endregion

namespace DRABEVAN.Wizard_PHARMA
{
    class SettingsManager
    {

        #region Constant definitions
        private const string symbols = "Symbols";
        private const string screens = "Screens";
        private const string reports = "Reports";
        private const string dataTypes = "DataTypes";
        private const string colorPalettes = "ColorPalettes";
        private const string reactionMatrix = "ReactionMatrix";

        /// <summary>
        /// Values accepted by SetProfilToCorrectDestination; any other value leaves a base Profil,
        /// whose SaveProfil returns false.
        /// </summary>
        private const int DESTINATION_CONFIGURATIONFILE = 1;
        private const int DESTINATION_PROJECT = 2;
        private const int DESTINATION_CREATE_NEW_PROJECT = 3;

        /// <summary>
        /// Positions in the settings list as ordered by the Profil constructor; each Tab_ property
        /// casts the entry at its index to the matching type, so a list in another order throws
        /// InvalidCastException.
        /// </summary>
        private const int TAB_GENERALSETTINGS = 0;
        private const int TAB_PROJECTPROPERTIES = 1;
        private const int TAB_USER_ADMINISTRATION = 2;
        private const int TAB_CELALARMS = 3;
        private const int TAB_TEMPLATES = 4;

        /// <summary>
        /// Static, so it is already set when the instance field currentProfil is built from it;
        /// Path.GetTempPath ends with a separator, so this names a folder directly inside the temp
        /// directory.
        /// </summary>
        static string workingFolderName = Path.GetTempPath() + "PharmaWorkingFolder543";
        /// <summary>
        /// These are the subfolders CreateWorkingFolder makes and every profile receives, and
        /// AddXMLToProjectCollection matches its argument against the same strings.
        /// </summary>
        private static string[] subdirectories = { symbols, screens, reports, dataTypes, colorPalettes, reactionMatrix };
        #endregion

        #region member variables

        /// <summary>
        /// Only GetProfilFromCorrectProfil changes it; callers read it through
        /// IsProfilFromConfiguration.
        /// </summary>
        private bool isProfilFromConfigurationFile = true;
        private IZenWorkspace zenCurrentWorkspace;
        /// <summary>
        /// A base Profil whose five default settings back the tabs until a profile is loaded.
        /// </summary>
        private Profil currentProfil = new Profil(workingFolderName, subdirectories);
        /// <summary>
        /// The constructor points this at currentProfil's list; the tab properties read and write
        /// whichever list it holds.
        /// </summary>
        private List<Settings> lstWizardSettings = new List<Settings>();

        /// <summary>
        /// Import maps are keyed by file name without extension and hold the full path;
        /// SetProfilToCorrectDestination hands them by reference to the profile it saves.
        /// </summary>
        private Dictionary<string, string> dicImportsOfScreens = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfDatatypes = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfColorPalattes = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfReactionMatrix = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfReports = new Dictionary<string, string>();
        private Dictionary<string, string> dicImportsOfSymbols = new Dictionary<string, string>();

        #endregion

        #region Properties

        public string ProjectName { get; set; }
        public string Symbols { get { return symbols; } }
        public string Screens { get { return screens; } }
        public string Reports { get { return reports; } }
        public string DataTypes { get { return dataTypes; } }
        public string ColorPalettes { get { return colorPalettes; } }
        public string ReactionMatrix { get { return reactionMatrix; } }
        #endregion

        #region Constructors

        /// <summary>
        /// CurrentWorkspace is stored for later InitZenonWorkspace calls and is not checked here.
        /// </summary>
        public SettingsManager(IZenWorkspace CurrentWorkspace)
        {
            lstWizardSettings = currentProfil.ListSettings;
            zenCurrentWorkspace = CurrentWorkspace;
        }

        #endregion

        #region Post Processing default auto generated directories

        /// <summary>
        /// Post Processing default auto generated directories. 
        /// Checks whether symbols file for import exists,
        /// whether the screen exists, whether the reports file
        /// exists.
        /// </summary>
        /// <param name="Subdirectory"></param>
        /// <param name="NameOfFile"></param>
        public void AddXMLToProjectCollection(string Subdirectory, string NameOfFile)
        {
            // Reports are looked up with the .xrs extension and every other kind with .xml; an
            // unknown subdirectory adds nothing, and the add's result, including a declined
            // replace, is not returned to the caller.
            switch (Subdirectory)
            {
                case symbols: addXMLFileProject(Symbols, NameOfFile, ".xml", dicImportsOfSymbols);
                    break;
                case screens: addXMLFileProject(Screens, NameOfFile, ".xml", dicImportsOfScreens);
                    break;
                case reports: addXMLFileProject(Reports, NameOfFile, ".xrs", dicImportsOfReports);
                    break;
                case dataTypes: addXMLFileProject(DataTypes, NameOfFile, ".xml", dicImportsOfDatatypes);
                    break;
                case colorPalettes: addXMLFileProject(ColorPalettes, NameOfFile, ".xml", dicImportsOfColorPalattes);
                    break;
                case reactionMatrix: addXMLFileProject(ReactionMatrix, NameOfFile, ".xml", dicImportsOfReactionMatrix);
                    break;
                default: 
                    break;
            }
            
        }      

        /// <summary>
        /// deletes the Project Screen Collection.
        /// </summary>
        public void DeleteProjectScreenCollection()
        {
            // Only forgets the queued imports; the files stay in the working folder.
            dicImportsOfScreens.Clear();
        }

        /// <summary>
        /// deletes the Project Datatypes Collection.
        /// </summary>
        public void DeleteProjectDatatypesCollection()
        {
            dicImportsOfDatatypes.Clear();
        }

        /// <summary>
        /// deletes the Project Color Pallattes Collection.
        /// </summary>
        public void DeleteProjectColorPalattesCollection()
        {
            dicImportsOfColorPalattes.Clear();
        }

        /// <summary>
        /// deletes the Project Reaction Matrix Collection.
        /// </summary>
        public void DeleteProjectReactionMatrixCollection()
        {
            dicImportsOfReactionMatrix.Clear();
        }

        /// <summary>
        /// deletes the Project Reports Collection.
        /// </summary>
        public void DeleteProjectReportsCollection()
        {
            dicImportsOfReports.Clear();
        }

        /// <summary>
        /// deletes the Project Symbols Collection.
        /// </summary>
        public void DeleteProjectSymbolsCollection()
        {
            dicImportsOfSymbols.Clear();
        }

        #endregion

        #region Functions

        #region Working Folder

        public string GetWorkingFolder() { return workingFolderName; }

        #endregion

        /// <summary>
        /// Retrieves the profile from the chosen source.
        /// </summary>
        /// <param name="isFromConfigurationFile">To build;
        /// profil depending on chosen method.</param>
        public bool GetProfilFromCorrectProfil(bool isFromConfigurationFile)
        {
            // Kept so that a failed load or an exception leaves the tabs on the profile they were
            // editing.
            Profil previousProfil = currentProfil;
            try
            {
                if (isFromConfigurationFile)
                {
                    currentProfil = new ProfilFromConfigurationFile(workingFolderName, subdirectories);
                    // The configuration-file profile starts with the GeneralSettings object the
                    // tab is showing in place of its own default one.
                    currentProfil.ListSettings[TAB_GENERALSETTINGS] = lstWizardSettings[TAB_GENERALSETTINGS];
                    isProfilFromConfigurationFile = true;
                }
                else
                {
                    currentProfil = new ProfilFromProject(workingFolderName, subdirectories);
                    // The project profile gets the workspace before LoadProfil; the
                    // configuration-file profile is not given one.
                    currentProfil.InitZenonWorkspace(zenCurrentWorkspace);
                    isProfilFromConfigurationFile = false;
                }

                // A profile that fails to load is dropped; the tabs keep the previous one.
                if (!currentProfil.LoadProfil())
                {
                    currentProfil = previousProfil;
                    return false;
                }
                // From here on, the tab properties edit the newly loaded profile's list.
                lstWizardSettings = currentProfil.ListSettings;

                return true;

            }
            catch (Exception exception)
            {

                // Any failure, including an empty settings list at index 0, is logged and reported
                // as false; the previous profile, the one the tabs still edit, is put back.
                currentProfil = previousProfil;
                Debug.Print("ERROR GetProfilFromCorrectProfil: " + exception.Message + " " + exception.Source);

                return false;

            }
        }

        /// <summary>
        /// Profil destination users selects: > configuration file > Project
        /// creates all related Imports in pharma userinterface screen
        /// forward profile destination.
        /// </summary>
        /// <param name="destination">Destination of profile</param>
        public bool SetProfilToCorrectDestination(int destination)
        {
            // Fallback for an unrecognized destination: a base Profil, whose SaveProfil returns
            // false.
            Profil oToProfil = new Profil(workingFolderName, subdirectories);

            switch (destination)
            {                
                case DESTINATION_CONFIGURATIONFILE:
                    oToProfil = new ProfilFromConfigurationFile(workingFolderName, subdirectories);
                    break;

                case DESTINATION_PROJECT:
                    oToProfil = new ProfilFromProject(workingFolderName, subdirectories);
                    break;

                case DESTINATION_CREATE_NEW_PROJECT:
                    // InitZenonWorkspace runs first so CreateNewProject has the workspace;
                    // ProjectName is set after it, so the typed name replaces the active
                    // document's name that InitZenonWorkspace copied.
                    oToProfil = new ProfilFromProject(workingFolderName, subdirectories);
                    oToProfil.InitZenonWorkspace(zenCurrentWorkspace);
                    oToProfil.ProjectName = ProjectName;

                    if(!oToProfil.CreateNewProject())
                        return false;

                    break;
            }

            // Uebergabe der Importe

            oToProfil.DicScreensImport = dicImportsOfScreens;
            oToProfil.DicDatatypesImport = dicImportsOfDatatypes;
            oToProfil.DicColorPalattesImport = dicImportsOfColorPalattes;
            oToProfil.DicReactionMatrixImport = dicImportsOfReactionMatrix;
            oToProfil.DicSymbolsImport = dicImportsOfSymbols;
            oToProfil.DicReportsImport = dicImportsOfReports;

            // Runs for every destination, a second time in the new-project case; when there is an
            // active document it sets projectName back to that document's name.
            oToProfil.InitZenonWorkspace(zenCurrentWorkspace);

            // das profil aus den PHARMA Oberflaechen erzeugen:

            for (int i = 0; i < oToProfil.ListSettings.Count; i++)
            {
                // Copies references by index, so the saved profile gets the very objects the tabs
                // edit; this relies on oToProfil's list being no longer than currentProfil's, and
                // with the Profil constructor both hold five entries, i from 0 to 4.
                oToProfil.ListSettings[i] = currentProfil.ListSettings[i];
            }

            // und speichern

            return oToProfil.SaveProfil();
        }

        #endregion

        #region Tabs

        /// <summary>
        /// Retrieve whether the profile comes from the configuration file
        /// </summary>
        public bool IsProfilFromConfiguration { get { return isProfilFromConfigurationFile; } }

        /// <summary>
        ///  Retrieve the general settings / dettino der tab general settings
        /// </summary>   
        public GeneralSettings Tab_GeneralSettings
        {
            get
            {
                // The indexer and the cast throw if the list is shorter than five entries or holds
                // another type at this index.
                return (GeneralSettings)lstWizardSettings[TAB_GENERALSETTINGS];
            }
            set
            {
                // Replaces the entry in the list currentProfil holds, because lstWizardSettings is
                // that same list after construction or after a successful load.
                lstWizardSettings[TAB_GENERALSETTINGS] = value;
            }

        }

        /// <summary>
        /// Retrieve the project properties / dettino der tab project properties
        /// </summary> 
        public ProjectProperties Tab_ProjectProperties
        {
            get
            {
                return (ProjectProperties)lstWizardSettings[TAB_PROJECTPROPERTIES];
            }
            set
            {
                lstWizardSettings[TAB_PROJECTPROPERTIES] = value;
            }

        }

        /// <summary>
        /// Retrive User Administartion / dettino der tab user administration
        /// </summary>
        public UserAdministration Tab_UserAdministration
        {
            get
            {
                return (UserAdministration)lstWizardSettings[TAB_USER_ADMINISTRATION];
            }
            set
            {
                lstWizardSettings[TAB_USER_ADMINISTRATION] = value;
            }

        }

        /// <summary>
        /// Retrieve cel alarms
        /// </summary>
        public CelAlarms Tab_CelAlarm
        {
            get
            {
                return (CelAlarms)lstWizardSettings[TAB_CELALARMS];
            }
            set
            {
                lstWizardSettings[TAB_CELALARMS] = value;
            }

        }

        /// <summary>
        ///  Retrieve Templates
        /// </summary>
        public Templates Tab_Templates
        {
            get
            {
                return (Templates)lstWizardSettings[TAB_TEMPLATES];
            }
            set
            {
                lstWizardSettings[TAB_TEMPLATES] = value;
            }

        }

        #endregion

        #region Create and Delete Working Folder

        /// <summary>
        /// Create the working folder
        /// </summary>
        /// <returns></returns>
        public bool CreateWorkingFolder() {
            try
            {
                // Main folder 
                Directory.CreateDirectory(workingFolderName);

                // subfolders
                foreach (string sDirectory in subdirectories)
                {
                    // A failure partway through returns false and leaves the main folder and any
                    // subfolders made so far in place.
                    Directory.CreateDirectory(workingFolderName + "\\" + sDirectory);
                }

                return true;
            }
            catch(Exception exception)
            {
                Debug.Print("ERROR SettingsManager CreateWorkingFolder : " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// deletes the working folder
        /// </summary>
        /// <returns></returns>
        public bool DeleteWorkingFolder()
        {
            bool bTimeout = false;
            int iWaitInterval = 0;

            while (bTimeout == false)
            {
                try
                {          
                    // Delete the Folder
                    Directory.Delete(workingFolderName, true);
                    // The recursive delete removes all subfolders and files in one call.
                    return true;
                }
                catch (DirectoryNotFoundException)
                {
                    // Nothing to delete.
                    return true;
                }
                catch (System.Exception exc)
                {
                    Debug.Print("Directory delete or create not possible" + exc.Message);

                    // Each failed attempt sleeps 500 ms plus the counter and stops once the
                    // counter has passed 20: attempts 1 to 22 sleep 500 to 521 ms, about 11.2 s in
                    // all, and then false is returned.
                    System.Threading.Thread.Sleep(500 + iWaitInterval);

                    // Inkrementieren des Waitintervals

                    if (iWaitInterval <= 20)
                        bTimeout = false;
                    else
                    {
                        bTimeout = true;
                        Debug.Print("Timeout reached!!!!!" + exc.Message);
                    }

                    iWaitInterval++;
                }
            }

            return false;
        }

        #endregion

        #region Private (Local) Methods

        /// <summary>
        /// Generic call to add XML TemplateFile to the project.
        /// </summary>
        /// <param name="TemplateFile"></param>
        /// <param name="NameOfFile"></param>
        /// <param name="FileExtention"></param>
        /// <param name="dicImports"></param>
        /// <returns></returns>
        private bool addXMLFileProject(string TemplateFile, string NameOfFile, string FileExtention, Dictionary<string, string> dicImports)
        {
            // Project export folder
            if (File.Exists(workingFolderName + "\\" + TemplateFile + "\\" + NameOfFile + FileExtention))
            {
                // A name already queued by an earlier call makes the user confirm before its path
                // is replaced; the default comparer matches keys by exact, case-sensitive name.
                if (!dicImports.ContainsKey(NameOfFile))
                {
                    dicImports.Add(NameOfFile, workingFolderName + "\\" + TemplateFile + "\\" + NameOfFile + FileExtention);
                    return true;
                }
                else
                {
                    // User Prompt
                    if (MessageBox.Show(NameOfFile + " already exists. Do you want to replace it?", "Confirm import",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Remove followed by Add stores the same path that File.Exists just
                        // checked under the same key.
                        dicImports.Remove(NameOfFile);
                        dicImports.Add(NameOfFile, workingFolderName + "\\" + TemplateFile + "\\" + NameOfFile + FileExtention);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }                
            }
            // A missing file returns false without a prompt; for example, name Pump under Reports
            // looks for workingFolder\Reports\Pump.xrs.
            return false;
        }

        #endregion
    }
}
