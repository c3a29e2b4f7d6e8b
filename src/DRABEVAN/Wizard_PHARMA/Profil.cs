/*
 * Holds one wizard profile: five settings objects in a fixed order, the working folder and its
 * subdirectory names, a workspace and project from the automation object model, and six
 * name-to-path maps of files to import. SettingsManager creates subclasses of it, hands it the
 * import maps through the properties, calls InitZenonWorkspace, and then calls LoadProfil,
 * SaveProfil or CreateNewProject. In this base class those three calls do nothing and return
 * false, so a plain Profil can neither load, save nor create a project. The property setters store
 * the reference they are given, so a caller that assigns its own dictionary or list shares it with
 * the profile rather than handing over a copy.
 */
#region Using

using System;
using System.Collections.Generic;
using zenOn;

#endregion

namespace DRABEVAN.Wizard_PHARMA
{
    class Profil
    {
        #region Constant definitions
        /// <summary>
        /// Same strings as the subdirectory names SettingsManager passes to the constructor, one
        /// per kind of importable file.
        /// </summary>
        protected const string symbols = "Symbols";
        protected const string screens = "Screens";
        protected const string reports = "Reports";
        protected const string dataTypes = "DataTypes";
        protected const string colorPalettes = "ColorPalettes";
        protected const string reactionMatrix = "ReactionMatrix";
        #endregion

        #region Members

        /// <summary>
        /// Set only by InitZenonWorkspace and null until that method has been called.
        /// </summary>
        protected IZenWorkspace zCurrentWorkspace;
        /// <summary>
        /// Stays null unless the workspace had an active document when InitZenonWorkspace ran.
        /// </summary>
        protected IProject zCurrentProject;

        /// <summary>
        /// Names of folders below workingFolderName as given to the constructor; the array itself
        /// is kept, not copied.
        /// </summary>
        protected string[] subdirectories;

        /// <summary>
        /// Entry order is fixed by the constructor and matches SettingsManager's tab indices 0 to
        /// 4, which cast each entry to a specific type, so reordering or removing entries breaks
        /// those casts.
        /// </summary>
        protected List<Settings> lstSettings = new List<Settings>();

        protected string projectName = String.Empty;
        protected string workingFolderName = String.Empty;

        /// <summary>
        /// As SettingsManager fills them, each import map is keyed by file name without extension
        /// and holds the full path of that file inside the working folder.
        /// </summary>
        protected Dictionary<string, string> dicScreensImport = new Dictionary<string, string>();

        protected Dictionary<string, string> dicDatatypesImport = new Dictionary<string, string>();

        protected Dictionary<string, string> dicColorPalattesImport = new Dictionary<string, string>();

        protected Dictionary<string, string> dicReactionMatrixImport = new Dictionary<string, string>();

        protected Dictionary<string, string> dicSymbolsImport = new Dictionary<string, string>();

        protected Dictionary<string, string> dicReportsImport = new Dictionary<string, string>();

        #endregion

        #region Properties

        /// <summary>
        /// Retrieve/Send List settings
        /// </summary>
        public List<Settings> ListSettings
        {
            get
            {
                return lstSettings;
            }
            set
            {
                lstSettings = value;
            }
        }

        /// <summary>
        ///  Retrieve/Send Screen import collection
        /// </summary>
        public Dictionary<string, string> DicScreensImport
        {
            get
            {
                return dicScreensImport;
            }
            set
            {
                dicScreensImport = value;
            }
        }

        /// <summary>
        ///  Retrieve/Send DatatypeImport collection
        /// </summary>
        public Dictionary<string, string> DicDatatypesImport
        {
            get
            {
                return dicDatatypesImport;
            }
            set
            {
                dicDatatypesImport = value;
            }
        }

        /// <summary>
        ///  Retrieve/Send SymbolImport collection
        /// </summary>
        public Dictionary<string, string> DicSymbolsImport
        {
            get
            {
                return dicSymbolsImport;
            }
            set
            {
                dicSymbolsImport = value;
            }
        }

        /// <summary>
        ///  Retrieve/Send ColorPalattesImport collection
        /// </summary>
        public Dictionary<string, string> DicColorPalattesImport
        {
            get
            {
                return dicColorPalattesImport;
            }
            set
            {
                dicColorPalattesImport = value;
            }
        }

        /// <summary>
        ///  Retrieve/Send ReactionMatrixImport collection
        /// </summary>
        public Dictionary<string, string> DicReactionMatrixImport
        {
            get
            {
                return dicReactionMatrixImport;
            }
            set
            {
                dicReactionMatrixImport = value;
            }
        }

        /// <summary>
        ///  Retrieve/Send ReportsImport collection
        /// </summary>
        public Dictionary<string, string> DicReportsImport
        {
            get
            {
                return dicReportsImport;
            }
            set
            {
                dicReportsImport = value;
            }
        }

        /// <summary>
        /// Set projectname
        /// </summary>
        public string ProjectName { set { projectName = value; } }
        #endregion

        #region Constructors

        /// <summary>
        ///  Constructor: Initialize Profil with the default settings.
        /// </summary>
        /// <param name="_WorkingFolderName"></param>
        /// <param name="_SubDirectories"></param>
        public Profil(string _WorkingFolderName, string[] _SubDirectories)
        {

            // The order is GeneralSettings at 0, ProjectProperties at 1, UserAdministration at 2,
            // CelAlarms at 3 and Templates at 4, the positions SettingsManager reads by index and
            // copies one to one when saving.
            lstSettings.Add(new GeneralSettings("GeneralSettings"));
            lstSettings.Add(new ProjectProperties("ProjectProperties"));
            lstSettings.Add(new UserAdministration("UserAdministration"));
            lstSettings.Add(new CelAlarms("CelAlarms"));
            lstSettings.Add(new Templates("Templates"));
            workingFolderName = _WorkingFolderName;
            subdirectories = _SubDirectories;
        }

        /// <summary>
        /// Get workspace, get project
        /// </summary>
        /// <param name="CurrentWorkspace"></param>
        public void InitZenonWorkspace(IZenWorkspace CurrentWorkspace)
        {
            // CurrentWorkspace must not be null, because its ActiveDocument is read straight away.
            zCurrentWorkspace = CurrentWorkspace;

            // With no active document, the project and projectName keep their earlier values, such
            // as a name set through ProjectName.
            if (zCurrentWorkspace.ActiveDocument != null)
            {
                zCurrentProject = zCurrentWorkspace.ActiveDocument;
                projectName = zCurrentProject.Name; 
            }

        }
        #endregion

        #region Virtual and empty functions

        /// <summary>
        /// Virtual function to load the default profile
        /// </summary>
        /// <returns></returns>
        public virtual bool LoadProfil()
        {
            // The base version reports failure, so SettingsManager puts its previous profile back.
            return false;
        }

        /// <summary>
        /// Virtual function to save the profile
        /// </summary>
        /// <returns></returns>
        public virtual bool SaveProfil()
        {
            // The base version reports failure, and SetProfilToCorrectDestination passes that
            // false on to its caller.
            return false;
        }

        /// <summary>
        /// Virtual function to create a new project
        /// </summary>
        /// <returns></returns>
        public virtual bool CreateNewProject()
        {
            // Returning false here makes SetProfilToCorrectDestination stop before it hands over
            // imports or saves.
            return false;
        }

        #endregion
    }
}
