/*
 * Holds the settings objects that the profile code keeps in its slots. Settings stores only a name
 * given at construction. GeneralSettings passes its three properties through to a
 * UserSettingsPharmaWizard object and saves that object on every assignment, so its values persist
 * outside any archive. ProjectProperties and UserAdministration are plain holders with defaults;
 * ProfilFromConfigurationFile writes their values to Configuration.xml and, on load, fills new
 * instances from it.
 */
using System.Collections.Generic;

namespace WorkspaceAddin
{
    /// <summary>
    /// Base of the settings classes in this file; its only state is Name.
    /// </summary>
    class Settings
    {

        /// <summary>
        /// Set once from the constructor argument; the profile code passes labels such as
        /// "GeneralSettings_Config".
        /// </summary>
        protected string Name;

        //________________________________________________________________________________

        public Settings(string _Name)
        {
            Name = _Name;
        }
    }


    // #################################################################################

    class GeneralSettings : Settings
    {
        /// <summary>
        /// Each GeneralSettings gets its own UserSettingsPharmaWizard instance, and every getter
        /// reads straight from it with no cached copy. LoadProfil creates a new GeneralSettings on
        /// every load, so each load reads through a new instance.
        /// </summary>
        private UserSettingsPharmaWizard myUserSettings = new UserSettingsPharmaWizard();

        //________________________________________________________________________________

        public GeneralSettings(string _Name)
            : base(_Name)
        {

        }
        //________________________________________________________________________________

        public string ConfigurationFileName
        {
            get
            {
                // Base name without extension: LoadProfil and SaveProfil append ".cof", ".zip" and
                // "_Temp" to it, e.g. "Plant1" gives "Plant1.cof", "Plant1.zip" and "Plant1_Temp".
                return myUserSettings.ConfigurationZipFileName;
            }
            set
            {
                myUserSettings.ConfigurationZipFileName = value;
                // Saves at once on every assignment, so setting all three properties means three
                // saves.
                myUserSettings.Save();
            }
        }

        public string ConfigurationDirectory
        {
            get
            {
                // Folder that holds the ".cof" archive; LoadProfil returns false while this is
                // empty, and SaveProfil moves the new archive into it.
                return myUserSettings.ConfigurationDirectory;
            }
            set
            {
                myUserSettings.ConfigurationDirectory = value;
                myUserSettings.Save();
            }
        }
        public bool LoadDefaultTemplates
        {
            get
            {
                return myUserSettings.LoadDefaultTemplates;
            }
            set
            {
                // Write-through, like the other two properties: the value goes to the persisted
                // object and is saved immediately.
                myUserSettings.LoadDefaultTemplates = value;
                myUserSettings.Save();
            }
        }

        //________________________________________________________________________________
    }

    // #################################################################################

    class ProjectProperties : Settings
    {
        /// <summary>
        /// The fields without an initializer start as false or 0 until a setter or a load changes
        /// them; they back NetActive, NetType, NetTokenActive, ChangeLogAktiv and ChangeLogState.
        /// </summary>
        private bool networkActive;
        private int redundancyType;
        private bool authorizationInNetworkActive;
        private bool historyOfChangesActive;
        private int detailingLevl;

        /// <summary>
        /// Not written to or read from Configuration.xml, so a ProjectProperties filled by a load
        /// always has it empty.
        /// </summary>
        private string projectName = string.Empty;
        /// <summary>
        /// Back NetServer and NetSB; both start empty and are written to the XML as given.
        /// </summary>
        private string serverName = "";
        private string standbyName = "";
        /// <summary>
        /// Both start at 60 and back NetTokenQuestion and NetTokenQuit, which are written to and
        /// read from the XML as integers.
        /// </summary>
        private int timeoutForRequest = 60;
        private int timeoutForAcknow = 60;
        #region ProjectDescription
        /// <summary>
        /// The description strings start empty rather than null, so createXMLConfigurationFile's
        /// ToString() calls on them succeed until something assigns null.
        /// </summary>
        private string author = string.Empty;
        private string manager = string.Empty;
        private string company = string.Empty;
        private string comment = string.Empty;
        #endregion ProjectDescription
        //________________________________________________________________________________

        public ProjectProperties(string _Name)
            : base(_Name)
        {

        }
        //________________________________________________________________________________

        #region get / set
        public string ProjectName
        {
            get
            {
                return projectName;
            }
            set
            {
                projectName = value;
            }
        }
        //________________________________________________________________________________

        public bool NetActive
        {
            get
            {
                return networkActive;
            }
            set
            {
                networkActive = value;
            }
        }
        //________________________________________________________________________________

        public string NetServer
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }
        //________________________________________________________________________________

        public string NetSB
        {
            get
            {
                return standbyName;
            }
            set
            {
                standbyName = value;
            }
        }
        //________________________________________________________________________________

        public int NetType
        {
            get
            {
                return redundancyType;
            }
            // No range check: any int is stored and written to the XML as it is, and the same
            // holds for every setter in this class.
            set
            {
                redundancyType = value;
            }
        }
        //________________________________________________________________________________

        public bool NetTokenActive
        {
            get
            {
                return authorizationInNetworkActive;
            }
            set
            {
                authorizationInNetworkActive = value;
            }
        }
        //________________________________________________________________________________

        public int NetTokenQuestion
        {
            get
            {
                return timeoutForRequest;
            }
            set
            {
                timeoutForRequest = value;
            }
        }
        //________________________________________________________________________________

        public int NetTokenQuit
        {
            get
            {
                return timeoutForAcknow;
            }
            set
            {
                timeoutForAcknow = value;
            }
        }
        //________________________________________________________________________________

        public bool ChangeLogAktiv
        {
            get
            {
                return historyOfChangesActive;
            }
            set
            {
                historyOfChangesActive = value;
            }
        }
        //________________________________________________________________________________

        public int ChangeLogState
        {
            get
            {
                return detailingLevl;
            }
            set
            {
                detailingLevl = value;
            }
        }
        //________________________________________________________________________________

        public string Author
        {
            get
            {
                return author;
            }
            set
            {
                author = value;
            }
        }
        //________________________________________________________________________________

        public string Manager
        {
            get
            {
                return manager;
            }
            set
            {
                manager = value;
            }
        }
        //________________________________________________________________________________

        public string Company
        {
            get
            {
                return company;
            }
            set
            {
                company = value;
            }
        }
        //________________________________________________________________________________

        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }
        //________________________________________________________________________________
        #endregion get / set
    }


    // #################################################################################

    class UserAdministration : Settings
    {
        // UserAdministrationSettings
        private bool delUser = true;
        /// <summary>
        /// Defaults that last until a load replaces the object: deleting users on, minimum password
        /// length 6, three tries each for user and password, and pWValid at 0.
        /// </summary>
        private int minPwLength = 6;
        private int pWValid;
        private int userTries = 3;
        private int passwordTries = 3;
        // UserAdministrationStorage
        private int useActiveDirectory = 1;
        /// <summary>
        /// ADAM, ADAMUser and ADAMPwd start empty and are stored, written and read back as plain
        /// strings.
        /// </summary>
        private string aDAM = string.Empty;
        private string aDAMUser = string.Empty;
        private string aDAMPwd = string.Empty;
        // LogInLogOut
        private bool autoLogout;
        /// <summary>
        /// Auto logout is off by default with a time value of 5, temporary login is on, and
        /// disabledButtonStyle starts at 2.
        /// </summary>
        private int autoLogoutTime = 5;
        private bool tempLogin = true;
        private int disabledButtonStyle = 2;
        // UserLevelList
        private Dictionary<int, string> userLevelList = new Dictionary<int, string>();
        // UserGroups
        Dictionary<string, int[]> userGroups = new Dictionary<string, int[]>();
 
       //________________________________________________________________________________

        public UserAdministration(string _Name)
            : base(_Name)
        {

        }

        #region get / set
        //UserAdministrationSettings
        public bool DelUser
        {
            get
            {
                return delUser;
            }
            set
            {
                delUser = value;
            }
        }
        //________________________________________________________________________________

        public int MinPwLength
        {
            get
            {
                return minPwLength;
            }
            set
            {
                minPwLength = value;
            }
        }
        //________________________________________________________________________________

        public int PWValid
        {
            get
            {
                return pWValid;
            }
            set
            {
                pWValid = value;
            }
        }
        //________________________________________________________________________________

        public int UserTries
        {
            get
            {
                return userTries;
            }
            set
            {
                userTries = value;
            }
        }
        //________________________________________________________________________________
        public int PasswordTries
        {
            get
            {
                return passwordTries;
            }
            set
            {
                passwordTries = value;
            }
        }
        //________________________________________________________________________________

        // UserAdministrationStorage
        public int UseActiveDirectory
        {
            get
            {
                return useActiveDirectory;
            }
            set
            {
                useActiveDirectory = value;
            }
        }
       //________________________________________________________________________________
        public string ADAM
        {
            get
            {
                return aDAM;
            }
            set
            {
                aDAM = value;
            }
        }
        //________________________________________________________________________________

        public string ADAMUser
        {
            get
            {
                return aDAMUser;
            }
            set
            {
                aDAMUser = value;
            }
        }
        //________________________________________________________________________________

        public string ADAMPwd
        {
            get
            {
                return aDAMPwd;
            }
            set
            {
                aDAMPwd = value;
            }
        }
        //________________________________________________________________________________
        //LogInLogOut
        public bool AutoLogout
        {
            get
            {
                return autoLogout;
            }
            set
            {
                autoLogout = value;
            }
        }
        //________________________________________________________________________________

        public int AutoLogoutTime
        {
            get
            {
                return autoLogoutTime;
            }
            set
            {
                autoLogoutTime = value;
            }
        }
        //________________________________________________________________________________

        public bool TempLogin
        {
            get
            {
                return tempLogin;
            }
            set
            {
                tempLogin = value;
            }
        }
        //________________________________________________________________________________

        public int DisabledButtonStyle
        {
            get
            {
                return disabledButtonStyle;
            }
            set
            {
                disabledButtonStyle = value;
            }
        }
        //________________________________________________________________________________
        // UserLevelList
        public Dictionary<int, string> UserLevelList
        {
            get
            {
                // Returns the live dictionary, not a copy: readXMLConfigurationFile adds entries
                // to it directly, and createXMLConfigurationFile writes each entry as "key;name".
                return userLevelList;
            }
            set
            {
                // Replaces the whole dictionary; later reads see the new instance.
                userLevelList = value;
            }
        }
        //________________________________________________________________________________
        // UserGroups
        public Dictionary<string, int[]> UserGroups
        {
            get
            {
                // Live dictionary from group name to level array. The arrays are stored as given,
                // so a caller that changes an array changes the stored group.
                return userGroups;
            }
            set
            {
                userGroups = value;
            }
        }
        //________________________________________________________________________________
        #endregion get / set


    }
    //________________________________________________________________________________
}
