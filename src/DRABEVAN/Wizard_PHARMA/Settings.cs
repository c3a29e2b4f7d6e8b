/*
 * Defines the settings groups that the wizard profile reads and writes. Settings only keeps a
 * name. GeneralSettings forwards its properties to a UserSettingsPharmaWizard store and saves that
 * store on every assignment, so the values persist between runs. ProjectProperties and
 * UserAdministration are plain property bags with defaults, which ProfilFromConfigurationFile
 * fills from Configuration.xml and writes back in a fixed element order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRABEVAN.Wizard_PHARMA
{
    class Settings
    {
        /// <summary>
        /// Set once by the constructor; the profile code passes labels such as
        /// GeneralSettings_Config.
        /// </summary>
        protected string Name;

        public Settings(string _Name)
        {
            this.Name = _Name;
        }
    }

    class GeneralSettings : Settings
    {
        /// <summary>
        /// Each GeneralSettings creates its own store instance, so an object built later sees only
        /// the values that earlier setters have saved.
        /// </summary>
        UserSettingsPharmaWizard myUserSettings = new UserSettingsPharmaWizard();

        //--------------------------------------------------------------------------
        //  Constructor
        public GeneralSettings(string _Name)
            : base(_Name)
        {

        }

        /// <summary>
        /// Archive base name without extension; the profile code appends .cof for the archive and
        /// _Temp and .zip for its working files.
        /// </summary>
        public string ConfigurationFileName
        {
            get { return myUserSettings.ConfigurationZipFileName; }
            // Every assignment saves the whole store at once, so setting three properties saves
            // three times.
            set
            {
                myUserSettings.ConfigurationZipFileName = value;
                myUserSettings.Save();
            }
        }
        /// <summary>
        /// Folder that holds the .cof archive; LoadProfil returns false when either this or the
        /// file name is empty.
        /// </summary>
        public string ConfigurationDirectory
        {
            get { return myUserSettings.ConfigurationDirectory; }
            set
            {
                myUserSettings.ConfigurationDirectory = value;
                myUserSettings.Save();
            }
        }
        public bool LoadDefaultTemplates {
            get { return myUserSettings.LoadDefaultTemplates; }
            set {
                myUserSettings.LoadDefaultTemplates = value;
                myUserSettings.Save();
            }
        }
    }

    /// <summary>
    /// Defaults apply to an instance created in code. A profile loaded from a .cof replaces all of
    /// them except ProjectName, which Configuration.xml does not carry.
    /// </summary>
    class ProjectProperties : Settings
    {
        private bool networkActive              = false;
        private string projectName              = string.Empty;
        private string serverName               = "";
        private string standbyName              = "";
        private int redundancyType              = 0;
        /// <summary>
        /// Exposed as NetTokenQuestion and NetTokenQuit, both with a default of 60.
        /// </summary>
        private int timeoutForRequest           = 60;
        private int timeoutForAcknow            = 60;
        private bool authorizationInNetworkActive    = false;
        private bool historyOfChangesActive     = false;
        private int detailingLevl               = 0;

        private string author                   = string.Empty;
        private string manager                  = string.Empty;
        private string company                  = string.Empty;
        private string comment                  = string.Empty;

    public ProjectProperties(string _Name) : base(_Name) {}

    //--------------------------------------------------------------------------
    // Propertie
    public string ProjectName
    {
        get { return projectName; }
        set
        {
            projectName = value;
        }
    }


    public bool NetActive
    {
        get { return networkActive; }
        set
        {
            networkActive = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public string NetServer
    {
        get { return serverName; }
        set
        {
            serverName = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public string NetSB
    {
        get { return standbyName; }
        set
        {
            standbyName = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public int NetType
    {
        // Backed by redundancyType and written to the NetType element as an integer.
        get { return redundancyType; }
        set
        {
            redundancyType = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public bool NetTokenActive
    {
        get { return authorizationInNetworkActive; }
        set
        {
            authorizationInNetworkActive = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public int NetTokenQuestion
    {
        get { return timeoutForRequest; }
        set
        {
            timeoutForRequest = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public int NetTokenQuit
    {
        get { return timeoutForAcknow; }
        set
        {
            timeoutForAcknow = value;
        }
    }

    public bool ChangeLogAktiv
        {
            get { return historyOfChangesActive; }
            set
            {
                historyOfChangesActive = value;
            }
        }

    //----------------------------------------------------------------------
    // Propertie
    public int ChangeLogState
    {
        // Backed by detailingLevl, whose default is 0.
        get { return detailingLevl; }
        set
        {
            detailingLevl = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public string Author
    {
        get { return author; }
        set
        {
            author = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public string Manager
    {
        get { return manager; }
        set
        {
            manager = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public string Company
    {
        get { return company; }
        set
        {
            company = value;
        }
    }

    //----------------------------------------------------------------------
    // Propertie
    public string Comment
    {
        get { return comment; }
        set
        {
            comment = value;
        }
    }

    }

    /// <summary>
    /// readXMLConfigurationFile overwrites every scalar here and fills the two dictionaries through
    /// their getters.
    /// </summary>
    class UserAdministration : Settings
    {
        private bool delUser                    = true;
        private int minPwLength                 = 6;
        private int pWValid                     = 0;
        private int userTries                   = 3;
        private int passwordTries               = 3;
        /// <summary>
        /// Kept as an int rather than a bool and saved as an integer in the UseActiveDirectory
        /// element.
        /// </summary>
        private int useActiveDirectory          = 1;
        private string aDAM                     = string.Empty;
        private string aDAMUser                 = string.Empty;
        private string aDAMPwd                  = string.Empty;
        private bool autoLogout                 = false;
        private int autoLogoutTime              = 5;
        private bool tempLogin                  = true;
        private int disabledButtonStyle         = 2;
        /// <summary>
        /// Maps a level number to its level name; saved as the text number;name and split on the
        /// semicolon when read back.
        /// </summary>
        private Dictionary<int, string> userLevelList = new Dictionary<int, string>();
        /// <summary>
        /// Maps a group name to its access level numbers; each entry becomes a UserGroup element
        /// followed by its UserGroupLevels list.
        /// </summary>
        private Dictionary<string, int[]> userGroups  = new Dictionary<string, int[]>();

    public UserAdministration(string _Name) : base(_Name) {}

    public bool DelUser
    {
        get{return delUser;}
        set
        {
            delUser = value;
        }
    }

    public int MinPwLength
    {
        get{return minPwLength;}
        set
        {
            minPwLength = value;
        }
    }

    public int PWValid
    {
        get{return pWValid;}
        set
        {
            pWValid = value;
        }
    }

    public int UserTries
    {
        get{return userTries;}
        set
        {
            userTries = value;
        }
    }

    public int PasswordTries
    {
        get { return passwordTries; }
        set
        {
            passwordTries = value;
        }
    }

    public int UseActiveDirectory
    {
        get{return useActiveDirectory;}
        set
        {
            useActiveDirectory = value;
        }
    }

    public string ADAM
    {
        get{return aDAM;}
        set
        {
            aDAM = value;
        }
    }

    public string ADAMUser
    {
        get{return aDAMUser;}
        set
        {
            aDAMUser = value;
        }
    }

    public string ADAMPwd
    {
        get{return aDAMPwd;}
        set
        {
            aDAMPwd = value;
        }
    }

    public bool AutoLogout
    {
        get{return autoLogout;}
        set
        {
            autoLogout = value;
        }
    }

    public int AutoLogoutTime
    {
        get{return autoLogoutTime;}
        set
        {
            autoLogoutTime = value;
        }
    }

    public bool TempLogin
    {
        get{return tempLogin;}
        set
        {
            tempLogin = value;
        }
    }

    public int DisabledButtonStyle
    {
        get{return disabledButtonStyle;}
        set
        {
            disabledButtonStyle = value;
        }
    }

    /// <summary>
    /// The setter swaps the whole dictionary, whereas the XML reader adds to the existing one
    /// through the getter.
    /// </summary>
    public Dictionary<int, string> UserLevelList
    {
        get { return userLevelList; }
        set { userLevelList = value; }
    }

    public Dictionary<string, int[]> UserGroups
    {
        get { return userGroups; }
        set { userGroups = value; }
    }

    }


}
