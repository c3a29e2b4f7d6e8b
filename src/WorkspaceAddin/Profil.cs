/*
 * Holds one wizard profile: five settings objects in a fixed order, six import dictionaries (file
 * name to full path) and the zenon workspace and project it works on. Derived profiles override
 * LoadProfil, SaveProfil and CreateNewProject, which in this base class only return false. A
 * caller builds the profile, fills or replaces its settings and dictionaries through the
 * properties, calls InitZenonWorkspace when a project is involved, then loads, saves or creates a
 * project.
 */
using System.Collections.Generic;
using zenOn;

namespace WorkspaceAddin
{
    class Profil
    {
        #region Fields
        /// <summary>
        /// These folder names hold the same text as the subdirectories array SettingsManager passes
        /// to the constructor.
        /// </summary>
        protected const string symbols = "Symbols";
        protected const string screens = "Screens";
        protected const string reports = "Reports";
        protected const string dataTypes = "DataTypes";
        protected const string colorPalettes = "ColorPalettes";
        protected const string reactionMatrix = "ReactionMatrix";        

        /// <summary>
        /// Stays null until InitZenonWorkspace runs; zCurrentProject also stays null if the
        /// workspace has no active document.
        /// </summary>
        protected zenOn.IZenWorkspace zCurrentWorkspace;
        protected zenOn.IProject zCurrentProject;

        protected string[] subdirectories;
        /// <summary>
        /// Position in this list is meaningful: callers read index 0 as GeneralSettings and the
        /// other entries by enGeneralSettingsPosition, and settings are copied between profiles
        /// index by index.
        /// </summary>
        protected List<Settings> lstSettings = new List<Settings>();
        protected string projectName = string.Empty;
        protected string workingFolderName = string.Empty;

        //Dictionary<filename, path>
        protected Dictionary<string, string> dicScreensImport = new Dictionary<string, string>();
        protected Dictionary<string, string> dicDatatypesImport = new Dictionary<string, string>();
        protected Dictionary<string, string> dicColorPalattesImport = new Dictionary<string, string>();
        protected Dictionary<string, string> dicReactionMatrixImport = new Dictionary<string, string>();
        protected Dictionary<string, string> dicSymbolsImport = new Dictionary<string, string>();
        protected Dictionary<string, string> dicReportsImport = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_WorkingFolderName"></param>
        public Profil(string _WorkingFolderName, string[] _SubDirectories)
        {
            // The insertion order fixes the indexes the tab getters cast against, so reordering
            // these lines breaks every typed tab access.
            lstSettings.Add(new GeneralSettings("GeneralSettings"));
            lstSettings.Add(new ProjectProperties("ProjectProperties"));
            lstSettings.Add(new UserAdministration("UserAdministration"));
            lstSettings.Add(new CelAlarms("CelAlarms"));
            lstSettings.Add(new Templates("Templates"));
            workingFolderName = _WorkingFolderName;
            subdirectories = _SubDirectories;
        }

        #region Getters & Setters
        /// <summary>
        /// The setter swaps the whole list; SettingsManager keeps a reference to this list, so
        /// edits through its tab properties change this profile's list directly.
        /// </summary>
        public List<Settings> ListSettings { get { return lstSettings; } set { lstSettings = value; } }

        /// <summary>
        /// The setters store the caller's dictionary reference rather than a copy, so later Clear
        /// or Add calls on that dictionary are seen by this profile too.
        /// </summary>
        public Dictionary<string, string> DicScreensImport { get { return dicScreensImport; } set { dicScreensImport = value; } }
        public Dictionary<string, string> DicDatatypesImport { get { return dicDatatypesImport; } set { dicDatatypesImport = value; } }
        public Dictionary<string, string> DicSymbolsImport { get { return dicSymbolsImport; } set { dicSymbolsImport = value; } }
        public Dictionary<string, string> DicColorPalattesImport { get { return dicColorPalattesImport; } set { dicColorPalattesImport = value; } }
        public Dictionary<string, string> DicReactionMatrixImport { get { return dicReactionMatrixImport; } set { dicReactionMatrixImport = value; } }
        public Dictionary<string, string> DicReportsImport { get { return dicReportsImport; } set { dicReportsImport = value; } }
        /// <summary>
        /// A name set here is replaced whenever InitZenonWorkspace later finds an active document,
        /// because that call copies the document's name over it.
        /// </summary>
        public string ProjectName { set {projectName = value; } }
        #endregion
        
        /// <summary>
        /// Initialize zeno workspace
        /// </summary>
        /// <param name="CurrentWorkspace"></param>
        public void InitZenonWorkspace(zenOn.IZenWorkspace CurrentWorkspace)
        {
            zCurrentWorkspace = CurrentWorkspace;

            // With no active document, zCurrentProject and projectName keep their earlier values
            // (initially null and the empty string).
            if (zCurrentWorkspace.ActiveDocument != null)
            {
                zCurrentProject = zCurrentWorkspace.ActiveDocument;
                projectName = zCurrentProject.Name;
            }
        }

        /// <summary>
        /// Load all settings of current profile.
        /// </summary>
        /// <returns></returns>
        public virtual bool LoadProfil()
        {
            // SettingsManager treats false as a failed load and goes back to its previous profile,
            // so a profile that doesn't override this can never become current.
            return false;
        }

        /// <summary>
        /// Save all changes upon exist of wizard.
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveProfil()
        {
            // SetProfilToCorrectDestination returns this value as its own result.
            return false;
        }
        
        /// <summary>
        /// Creates new project
        /// </summary>
        /// <returns></returns>
        public virtual bool CreateNewProject()
        {
            // A false result makes destination 3 in SetProfilToCorrectDestination stop before
            // anything is saved.
            return false;
        }

    }
}
