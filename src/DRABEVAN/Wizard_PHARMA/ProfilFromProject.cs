/*
 * Moves settings between a zenon project and the profile's setting objects. LoadProfil takes the
 * workspace's active document as zCurrentProject and fills the lstSettings slots, indexed by
 * SettingLevelIndex, with objects read from the project's dynamic properties and user groups.
 * SaveProfil writes the objects held in ListSettings back onto zCurrentProject and imports the
 * queued template files. Within this class zCurrentProject is assigned only in LoadProfil, so a
 * save here relies on a load having set it. Each getter and setter catches its own exceptions and
 * prints them with Debug.Print, and a failing getter leaves null in its slot. The helpers convert
 * user levels between a "level=name;..." string, four 32-bit level words and arrays of level
 * numbers.
 */
using System;
using zenOn;
using DRABEVAN.zenonWizard.AddInInterfaces621;
using System.Diagnostics;
using System.Collections.Generic;

namespace DRABEVAN.Wizard_PHARMA
{
    /// <summary>
    /// The settings list, the import dictionaries, projectName, zCurrentWorkspace and
    /// zCurrentProject are not declared here, so they come from the Profil hierarchy.
    /// </summary>
    class ProfilFromProject : Profil
    {
        /// <summary>
        /// Passes both arguments to Profil unchanged; this class declares no fields of its own.
        /// </summary>
        public ProfilFromProject(string _WorkingFolderName, string[] _SubDirectories)
            : base(_WorkingFolderName, _SubDirectories)
        {
        }

        #region "Profil"
        /// <summary>
        /// Returns false, with no slot touched, when the workspace has no active document.
        /// </summary>
        public override bool LoadProfil()
        {
            try
            {
                if (zCurrentWorkspace.ActiveDocument != null)
                {
                    zCurrentProject = zCurrentWorkspace.ActiveDocument;
                    // GeneralSettings is created fresh under a fixed name and is not read from the
                    // project, unlike the other four slots.
                    lstSettings[(int)SettingLevelIndex.GeneralSettings] = new GeneralSettings("GeneralSettings_Project");

                    // A getter that fails returns null into its slot, and LoadProfil still returns
                    // true, so later code can meet null entries here.
                    lstSettings[(int)SettingLevelIndex.ProjectProperties] = getCurrentProjectProperties();
                    lstSettings[(int)SettingLevelIndex.UserAdministration] = getCurrentUserAdministration();
                    lstSettings[(int)SettingLevelIndex.AlarmsAndCel] = getCurrentCelAlarms();
                    lstSettings[(int)SettingLevelIndex.Templates] = getCurrentTemplates();
                    
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject LoadProfil: " + ex.Message + " " + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Runs properties, user administration, alarms/CEL and then template imports, in that
        /// order. Each setter catches its own exceptions, so a failure in one does not stop the
        /// next, and this method still returns true.
        /// </summary>
        public override bool SaveProfil()
        {
            try
            {
                setProjectProperties();
                setUserAdministrations();
                setCelAlarms();
                setXMLTemplates();
                
                return true;
            }
            catch (Exception ex)
            {
               System.Diagnostics.Debug.Print("ERROR ProfilFromProject SaveProfil: " + ex.Message + " " + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// The target folder is the process's current working directory plus projectName; with
        /// working directory C:\Work and projectName "P1" the path is C:\Work\P1. The result is
        /// simply CreateEx's boolean.
        /// </summary>
        public override bool CreateNewProject()
        {
            bool lBln_Return = false;
            if (zCurrentWorkspace.Parent.Projects().CreateEx(projectName, System.IO.Directory.GetCurrentDirectory() + "\\" + projectName, false, false, ""))
            {
                lBln_Return = true;
            }
            else
            {
                lBln_Return = false;
            }
            return lBln_Return;
        }

        #endregion

        #region get_currentInfos

        /// <summary>
        /// Text values go through ToString and flags and numbers through Convert. Any read or
        /// conversion that throws makes the whole method return null rather than a partly filled
        /// object.
        /// </summary>
        private ProjectProperties getCurrentProjectProperties()
        {
            try
            {
                return new ProjectProperties("ProjectProperties_Project")
                {
                    Author = zCurrentProject.get_DynProperties("Author").ToString(),
                    Manager = zCurrentProject.get_DynProperties("Manager").ToString(),
                    Company = zCurrentProject.get_DynProperties("Company").ToString(),
                    Comment = zCurrentProject.get_DynProperties("Comment").ToString(),
                    ProjectName = zCurrentProject.Name,
                    NetActive = Convert.ToBoolean(zCurrentProject.get_DynProperties("NetActive")),
                    NetServer = zCurrentProject.get_DynProperties("NetServer").ToString(),
                    NetSB = zCurrentProject.get_DynProperties("NetSB").ToString(),
                    NetType = Convert.ToInt32(zCurrentProject.get_DynProperties("NetType")),
                    NetTokenActive = Convert.ToBoolean(zCurrentProject.get_DynProperties("NetTokenActive")),
                    NetTokenQuestion = Convert.ToInt32(zCurrentProject.get_DynProperties("NetTokenQuestion")),
                    NetTokenQuit = Convert.ToInt32(zCurrentProject.get_DynProperties("NetTokenQuit")),
                    ChangeLogAktiv = Convert.ToBoolean(zCurrentProject.get_DynProperties("ChangeLogAktiv")),
                    ChangeLogState = Convert.ToInt32(zCurrentProject.get_DynProperties("ChangeLogState"))
                };
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject getCurrentProjectProperties: " + ex.Message + " " + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// UserLevelList is parsed from its "level=name;..." string, and UserGroups is built from
        /// the project's password object, which gives each group name with its level numbers.
        /// </summary>
        private UserAdministration getCurrentUserAdministration()
        {
            try
            {
                return new UserAdministration("UserAdministration_Project")
                {
                    DelUser = Convert.ToBoolean(zCurrentProject.get_DynProperties("DelUser")),
                    PWValid = Convert.ToInt32(zCurrentProject.get_DynProperties("PWValid")),
                    MinPwLength = Convert.ToInt32(zCurrentProject.get_DynProperties("MinPwLength")),
                    UserTries = Convert.ToInt32(zCurrentProject.get_DynProperties("UserTries")),
                    PasswordTries = Convert.ToInt32(zCurrentProject.get_DynProperties("PasswordTries")),
                    UseActiveDirectory = Convert.ToInt32(zCurrentProject.get_DynProperties("UseActiveDirectory")),
                    ADAM = zCurrentProject.get_DynProperties("ADAM").ToString(),
                    ADAMUser = zCurrentProject.get_DynProperties("ADAMUser").ToString(),
                    ADAMPwd = zCurrentProject.get_DynProperties("ADAMPwd").ToString(),
                    AutoLogout = Convert.ToBoolean(zCurrentProject.get_DynProperties("AutoLogout")),
                    AutoLogoutTime = Convert.ToInt32(zCurrentProject.get_DynProperties("AutoLogoutTime")),
                    TempLogin = Convert.ToBoolean(zCurrentProject.get_DynProperties("TempLogin")),
                    DisabledButtonStyle = Convert.ToInt32(zCurrentProject.get_DynProperties("DisabledButtonStyle")),
                    UserLevelList = getUserLevelListFromString(zCurrentProject, "UserLevelList"),
                    UserGroups = getUserGroupsWithLevels(zCurrentProject.Passwords())
                };
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject getCurrentUserAdministration: " + ex.Message + " " + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Same all-or-nothing pattern: any exception, including one from the alarm list reads
        /// below, returns null.
        /// </summary>
        private CelAlarms getCurrentCelAlarms()
        {
            try
            {
                CelAlarms zCelAlarms = new CelAlarms("CelAlarms_Project_Project");
                zCelAlarms.CELAdminActive = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELAdminActive"));
                zCelAlarms.CELSpontan = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELSpontan"));
                zCelAlarms.CELSysMsgPrint = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELSysMsgPrint"));
                zCelAlarms.EditSignature = Convert.ToBoolean(zCurrentProject.get_DynProperties("EditSignature"));
                zCelAlarms.CELLongDynLimits = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELLongDynLimits"));
                zCelAlarms.CELTextLen = Convert.ToInt32(zCurrentProject.get_DynProperties("CELTextLen"));
                zCelAlarms.CELMemCount = Convert.ToInt32(zCurrentProject.get_DynProperties("CELMemCount"));
                zCelAlarms.SaveCelStack = Convert.ToBoolean(zCurrentProject.get_DynProperties("SaveCelStack"));
                zCelAlarms.CelOnlyStack = Convert.ToInt32(zCurrentProject.get_DynProperties("CelOnlyStack"));
                zCelAlarms.AlarmCELAcknowledge = Convert.ToBoolean(zCurrentProject.get_DynProperties("AlarmCELAcknowledge"));
                zCelAlarms.CELPokeAck = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELPokeAck"));
                zCelAlarms.RecipeWriteToCEL = Convert.ToInt32(zCurrentProject.get_DynProperties("RecipeWriteToCEL"));
                zCelAlarms.RecipeChangeToCEL = Convert.ToInt32(zCurrentProject.get_DynProperties("RecipeChangeToCEL"));

                // Reading index -1 gives the entry count. The (uint) cast is an unboxing cast, so
                // the property must come back as a boxed uint; any other boxed type throws
                // InvalidCastException, and the catch below turns that into null.
                uint lUInt_AlarmGroupsAnzahl = (uint)zCurrentProject.get_DynProperties("AlarmGroups[-1]");
                if (lUInt_AlarmGroupsAnzahl > 0)
                {
                    for (int i = 0; i < lUInt_AlarmGroupsAnzahl; i++)
                    {
                        // Only each entry's Name is kept, in index order, so AlarmGroups ends up
                        // as a plain list of names.
                        zCelAlarms.AlarmGroups.Add(zCurrentProject.get_DynProperties("AlarmGroups[" + i.ToString() + "].Name").ToString());
                    }
                }
                // Alarm classes are counted and read the same way as alarm groups above.
                uint lUInt_AlarmClassesAnzahl = (uint)zCurrentProject.get_DynProperties("AlarmClasses[-1]");
                if (lUInt_AlarmClassesAnzahl > 0)
                {
                    for (int i = 0; i < lUInt_AlarmClassesAnzahl; i++)
                    {
                        zCelAlarms.AlarmClasses.Add(zCurrentProject.get_DynProperties("AlarmClasses[" + i.ToString() + "].Name").ToString());
                    }
                }

                return zCelAlarms;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject getCurrentCelAlarms: " + ex.Message + " " + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty Templates object; nothing is read from the project for this slot.
        /// </summary>
        private Templates getCurrentTemplates()
        {
            return new Templates("Templates_Project");
        }
        #endregion

        #region set_infos
        /// <summary>
        /// A null or wrongly typed ProjectProperties slot throws on the cast or on the first member
        /// access, and nothing is written; the catch only logs it.
        /// </summary>
        private void setProjectProperties()
        {
            try
            {
                ProjectProperties zProjektProperties = (ProjectProperties)ListSettings[(int)SettingLevelIndex.ProjectProperties];

                zCurrentProject.set_DynProperties("Author", zProjektProperties.Author);
                zCurrentProject.set_DynProperties("Manager", zProjektProperties.Manager);
                zCurrentProject.set_DynProperties("Company", zProjektProperties.Company);
                zCurrentProject.set_DynProperties("Comment", zProjektProperties.Comment);

                // NetActive is held at 1 while the network values are written and is only switched
                // to 0 at the end when the profile has it off, so its final value always matches
                // the profile.
                zCurrentProject.set_DynProperties("NetActive", 1);
                zCurrentProject.set_DynProperties("NetServer", zProjektProperties.NetServer.Trim());
                // NetSB and NetType are written only when both NetServer and NetSB are non-empty.
                // Otherwise the project keeps whatever NetSB and NetType it already had. The test
                // uses the untrimmed NetServer, while the value written above is trimmed.
                if (!zProjektProperties.NetServer.Equals("") && !zProjektProperties.NetSB.Equals(""))
                {
                    zCurrentProject.set_DynProperties("NetSB", zProjektProperties.NetSB);
                    zCurrentProject.set_DynProperties("NetType", zProjektProperties.NetType);
                }
                // NetTokenActive follows the same pattern as NetActive: it is set to 1 first and
                // lowered to 0 afterwards if the profile flag is false.
                zCurrentProject.set_DynProperties("NetTokenActive", 1);
                zCurrentProject.set_DynProperties("NetTokenQuestion", zProjektProperties.NetTokenQuestion);
                zCurrentProject.set_DynProperties("NetTokenQuit", zProjektProperties.NetTokenQuit);
                if(zProjektProperties.NetTokenActive == false){
                    zCurrentProject.set_DynProperties("NetTokenActive", 0);
                }

                // ChangeLogAktiv follows the same pattern: it is set to 1 while ChangeLogState is
                // written and reset to 0 if the profile has change logging off.
                zCurrentProject.set_DynProperties("ChangeLogAktiv", 1);
                zCurrentProject.set_DynProperties("ChangeLogState", zProjektProperties.ChangeLogState);
                if (zProjektProperties.ChangeLogAktiv == false)
                {
                    zCurrentProject.set_DynProperties("ChangeLogAktiv", 0);
                }
                if (zProjektProperties.NetActive == false)
                {
                    zCurrentProject.set_DynProperties("NetActive", 0);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject setProjectProperties: " + ex.Message + " " + ex.Source);
            }
        }

        private void setUserAdministrations()
        {
            try
            {
                // If this slot is null, for example after a failed getCurrentUserAdministration,
                // the first member access throws, and none of the user settings, levels or groups
                // are written.
                UserAdministration zUserAdministration = (UserAdministration)ListSettings[(int)SettingLevelIndex.UserAdministration];

                zCurrentProject.set_DynProperties("DelUser", Convert.ToInt32(zUserAdministration.DelUser));
                zCurrentProject.set_DynProperties("PWValid", zUserAdministration.PWValid);
                zCurrentProject.set_DynProperties("MinPwLength", zUserAdministration.MinPwLength);
                zCurrentProject.set_DynProperties("UserTries", zUserAdministration.UserTries);
                zCurrentProject.set_DynProperties("PasswordTries", zUserAdministration.PasswordTries);

                // UseActiveDirectory is set to 2 while the ADAM values are written. It is then
                // overwritten with the profile's value unless that value is also 2, so the final
                // value equals the profile's.
                zCurrentProject.set_DynProperties("UseActiveDirectory", 2);
                zCurrentProject.set_DynProperties("ADAM", zUserAdministration.ADAM);
                zCurrentProject.set_DynProperties("ADAMUser", zUserAdministration.ADAMUser);
                zCurrentProject.set_DynProperties("ADAMPwd", zUserAdministration.ADAMPwd);
                if (zUserAdministration.UseActiveDirectory != 2)
                {
                    zCurrentProject.set_DynProperties("UseActiveDirectory", zUserAdministration.UseActiveDirectory);
                }

                // Unlike DelUser, AutoLogout is passed as a bool without Convert.ToInt32.
                zCurrentProject.set_DynProperties("AutoLogout", zUserAdministration.AutoLogout);
                zCurrentProject.set_DynProperties("AutoLogoutTime", zUserAdministration.AutoLogoutTime);

                // TempLogin is reset to 0 and raised to 1 below only when the profile has it
                // enabled.
                zCurrentProject.set_DynProperties("TempLogin", 0);

                zCurrentProject.set_DynProperties("DisabledButtonStyle", zUserAdministration.DisabledButtonStyle);
                if (zUserAdministration.TempLogin == true)
                {
                    zCurrentProject.set_DynProperties("TempLogin", 1);
                }
                // Levels are written before groups. Both helpers' results are ignored, but an
                // exception from either ends up in the catch below.
                setUserLevelListToDynProperty(zCurrentProject, zUserAdministration.UserLevelList);
                setUserGroups(zCurrentProject.Passwords(), zUserAdministration.UserGroups);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject setUserAdministration: " + ex.Message + " " + ex.Source);
            }
        }

        private void setCelAlarms()
        {
            try
            {
                // CELAdminActive is kept at 1 while the alarm classes and groups are added and is
                // dropped to 0 at the end if the profile has it off.
                CelAlarms zCelAlarms = (CelAlarms)ListSettings[(int)SettingLevelIndex.AlarmsAndCel];
                zCurrentProject.set_DynProperties("CELAdminActive", 1);
                zCurrentProject.set_DynProperties("CELSpontan", Convert.ToInt32(zCelAlarms.CELSpontan));
                zCurrentProject.set_DynProperties("CELSysMsgPrint", Convert.ToInt32(zCelAlarms.CELSysMsgPrint));
                zCurrentProject.set_DynProperties("EditSignature", Convert.ToInt32(zCelAlarms.EditSignature));
                zCurrentProject.set_DynProperties("CELLongDynLimits", Convert.ToInt32(zCelAlarms.CELLongDynLimits));
                zCurrentProject.set_DynProperties("CELTextLen", zCelAlarms.CELTextLen);
                zCurrentProject.set_DynProperties("CELMemCount", zCelAlarms.CELMemCount);
                
                // These four flags are passed as bool or int straight from the profile, without
                // the Convert.ToInt32 used for the flags above.
                zCurrentProject.set_DynProperties("SaveCelStack", zCelAlarms.SaveCelStack);
                zCurrentProject.set_DynProperties("CelOnlyStack", zCelAlarms.CelOnlyStack);
                zCurrentProject.set_DynProperties("AlarmCELAcknowledge", zCelAlarms.AlarmCELAcknowledge);
                zCurrentProject.set_DynProperties("CELPokeAck", zCelAlarms.CELPokeAck);
                
                zCurrentProject.set_DynProperties("RecipeWriteToCEL", zCelAlarms.RecipeWriteToCEL);
                zCurrentProject.set_DynProperties("RecipeChangeToCEL", zCelAlarms.RecipeChangeToCEL);
                // Classes use type index 1 and groups index 2. CreateNewAlarmType skips names
                // already present, so existing entries are never removed or duplicated; the
                // project only gains names.
                foreach (string lStr_Classes in zCelAlarms.AlarmClasses)
                {
                    CreateNewAlarmType(1, lStr_Classes);
                }
                foreach (string lStr_Groups in zCelAlarms.AlarmGroups)
                {
                    CreateNewAlarmType(2, lStr_Groups);
                }
                if (zCelAlarms.CELAdminActive == false)
                {
                    zCurrentProject.set_DynProperties("CELAdminActive", 0);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject setCelAlarms: " + ex.Message + " " + ex.Source);
            }
        }

        /// <summary>
        /// Only the dictionary values, taken as file paths, are used; the keys are ignored. A
        /// single try covers all six imports, so the first exception skips every import after it.
        /// </summary>
        private void setXMLTemplates()
        {
            try
            {
                if (dicScreensImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> lKeyValuePair_Screens in dicScreensImport)
                    {
                        zCurrentProject.DynPictures().Import(lKeyValuePair_Screens.Value);
                    }
                }

                if (dicDatatypesImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> lKeyValuePair_Datatypes in dicDatatypesImport)
                    {
                        zCurrentProject.VarTypes().Import(lKeyValuePair_Datatypes.Value);
                    }
                }

                if (dicColorPalattesImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> lKeyValuePair_ColorPalatte in dicColorPalattesImport)
                    {
                        zCurrentProject.ColorPalettes().Import(lKeyValuePair_ColorPalatte.Value);
                    }
                }

                if (dicReactionMatrixImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> lKeyValuePair_ReactionMatrix in dicReactionMatrixImport)
                    {
                        zCurrentProject.Remas().Import(lKeyValuePair_ReactionMatrix.Value);
                    }
                }

                if (dicSymbolsImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> lKeyValuePair_Symbols in dicSymbolsImport)
                    {
                        // Symbol import takes an empty string as its first argument and the file
                        // path as its second.
                        zCurrentProject.Symbols.Import("", lKeyValuePair_Symbols.Value);
                    }
                }

                if(dicReportsImport.Count > 0)
                {
                    // Report files are not imported like the others but added as items to the
                    // project's report-files folder in the file manager.
                    IFileManagerFolder lIFileManagerFolder_Reports = zCurrentProject.FileManager().FolderItem(tpModulePaths.tpRepFiles);
                    foreach (KeyValuePair<string, string> lKeyValuePair_Reports in dicReportsImport)
                    {
                        lIFileManagerFolder_Reports.AddItem(lKeyValuePair_Reports.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print("ERROR ProfilFromProject setXMLTemplates: " + ex.Message + " " + ex.Source);
            }
        }
        #endregion

        #region Hilfsmethoden
        /// <summary>
        /// Returns true only when a new entry is created, and false for a name already present or
        /// on any exception.
        /// </summary>
        public bool CreateNewAlarmType(int AlarmTypeIndex, string NewName)
        {
            try
            {
                //AlarmTypeIndex 1 = AlarmClasses
                //AlarmTypeIndex 2 = AlarmGroups
                //AlarmTypeIndex 3 = AlarmAreas
                string lAlarmType = string.Empty;
                // Only indexes 1, 2 and 3 are mapped to a property prefix.
                switch (AlarmTypeIndex)
                {
                    case 1: lAlarmType = "AlarmClasses"; break;
                    case 2: lAlarmType = "AlarmGroups"; break;
                    case 3: lAlarmType = "AlarmAreas"; break;
                }
                // The same count read as in getCurrentCelAlarms: index -1 gives the count and must
                // unbox as uint.
                uint lAnzahlAlarmType = (uint)zCurrentProject.get_DynProperties(lAlarmType + "[-1]");
                //Es kann vorkommen, dass sich der Name wiederholt, Lösung mit eigener Prüfung abfrage auf Wiederholung
                bool lBLn_ClassAlreadyExistsName = false;
                // The scan runs over all entries without stopping at a match, and Equals compares
                // case-sensitively, so "Alarm" and "alarm" count as different names.
                for (int i = 0; i < lAnzahlAlarmType; i++)
                {
                    if (zCurrentProject.get_DynProperties(lAlarmType + "[" + i + "]" + ".Name").ToString().Equals(NewName))
                    {
                        lBLn_ClassAlreadyExistsName = true;
                    }
                }
                if (!lBLn_ClassAlreadyExistsName)
                {
                    // The new entry goes at index equal to the old count. With 3 classes (0 to 2)
                    // and a new name "X", this creates AlarmClasses[3], then AlarmClasses[3].Name,
                    // and then sets that Name to "X". The entry must exist before its Name can be
                    // created and set.
                    zCurrentProject.CreateDynProperty(lAlarmType + "[" + lAnzahlAlarmType + "]");
                    zCurrentProject.CreateDynProperty(lAlarmType + "[" + lAnzahlAlarmType + "]" + ".Name");
                    zCurrentProject.set_DynProperties(lAlarmType + "[" + lAnzahlAlarmType + "]" + ".Name", NewName);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Debug.Print("createNewAlarmType" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Parses "level=name" pairs separated by ';'. For example, "1=Admin;2=Operator" gives
        /// {1:"Admin", 2:"Operator"}. An empty string gives an empty dictionary; a pair without
        /// '=', a non-numeric level or a repeated level throws to the caller. Any other property
        /// name returns an empty dictionary.
        /// </summary>
        private Dictionary<int, string> getUserLevelListFromString(IProject CurrentProject, String DynPropertyName)
        {
            //UserLevelList Format = "level1=name1;level2=name2"
            Dictionary<int, string> lDicUserLevelListReturn = new Dictionary<int, string>();
            if (DynPropertyName == "UserLevelList")
            {
                // RemoveEmptyEntries drops the empty parts, so "1=A;;2=B;" still yields just two
                // pairs.
                String[] lStringArray_UserLevelList = CurrentProject.get_DynProperties(DynPropertyName).ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (String lString in lStringArray_UserLevelList)
                {
                    // Only the first two parts after splitting on '=' are used, so "3=A=B" stores
                    // level 3 with the name "A".
                    String[] lStringArray_Level = lString.Split('=');
                    lDicUserLevelListReturn.Add(Convert.ToInt32(lStringArray_Level[0]), lStringArray_Level[1]);
                }
            }
            return lDicUserLevelListReturn;
        }

        /// <summary>
        /// CountUserGroup is read outside the try, so an exception there reaches
        /// getCurrentUserAdministration and nulls its whole result. Inside the loop, a repeated
        /// group name or a failed read stops the loop, and the groups read so far are returned.
        /// </summary>
        private Dictionary<string, Int32[]>getUserGroupsWithLevels(zenOn.IPasswords zPasswords)
        {
            Dictionary<string, Int32[]> lDictionary_Return = new Dictionary<string, int[]>();
            int lInt_Count = zPasswords.CountUserGroup;
            try
            {
                for(int i = 0; i < lInt_Count; i++)
                {
                    // The group name comes from the group's UserGroupName dynamic property and
                    // becomes the dictionary key that setUserGroups later uses to look the group
                    // up.
                    string lString_UserGroupName = zPasswords.ItemUserGroup(i).get_DynProperties("UserGroupName").ToString();
                    IUserGroup zUserGroup = zPasswords.ItemUserGroup(i);
                    // Each group's levels are decoded from its four level words, sorted, and
                    // always include 0.
                    Int32[] lInt32Array_UserLevelList = getUserLevelList(zUserGroup).ToArray();
                    lDictionary_Return.Add(lString_UserGroupName, lInt32Array_UserLevelList);
                }

            }
            catch(Exception ex)
            {
                Debug.Print("ERROR getUserGroupsWithLevels: " + ex.Message + " " + ex.Source);
            }
            return lDictionary_Return;
        }

        /// <summary>
        /// Builds the string in the dictionary's enumeration order, with ';' only between pairs.
        /// For example, {1:"Admin", 2:"Op"} gives "1=Admin;2=Op", and an empty dictionary writes an
        /// empty string. Returns false only when the write throws; building the string sits outside
        /// the try.
        /// </summary>
        private bool setUserLevelListToDynProperty(IProject CurrentProject, Dictionary<int, string> UserLevelList)
        {
            //UserLevelList Format = "level1=name1;level2=name2"
            int i = 0;
            string lStringUserLevelList = String.Empty;
            foreach (KeyValuePair<int, string> lKeyValuePair in UserLevelList)
            {
                lStringUserLevelList += lKeyValuePair.Key.ToString() + "=" + lKeyValuePair.Value;
                if (i < (UserLevelList.Count - 1))
                {
                    lStringUserLevelList += ";";
                }
                i++;
            }
            try
            {
                CurrentProject.set_DynProperties("UserLevelList", lStringUserLevelList);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Groups missing from the project are created, and existing groups not named in the
        /// dictionary are left as they are. Nothing here catches exceptions, so they go to
        /// setUserAdministrations' catch.
        /// </summary>
        private bool setUserGroups(IPasswords zPassword, Dictionary<String, Int32[]> UserGroups)
        {
            foreach (KeyValuePair<string, int[]> UserGroup in UserGroups)
            {
                if (zPassword.ItemUserGroup(UserGroup.Key) == null)
                {
                    zPassword.CreateUserGroup(UserGroup.Key, 0);
                }
                int[] lUserLevelList = UserGroup.Value;
                // The per-level values are only summed; the four words are what get written.
                long[] lLongList_UserLevel = new long[128];
                long lLongUserLevel0 = 0;
                long lLongUserLevel1 = 0;
                long lLongUserLevel2 = 0;
                long lLongUserLevel3 = 0;
                // Each level 0 to 127 sets one bit in one of four 32-bit words: levels 0 to 31 in
                // word 0, 32 to 63 in word 1, and so on. For example, levels {0, 3, 33} give word
                // 0 = 1 + 8 = 9 and word 1 = 2. Levels outside 0 to 127 are never matched, so they
                // are dropped.
                for (int i = 0; i < 128; i++)
                {
                    for (int j = 0; j < lUserLevelList.Length; j++)
                    {
                        if (lUserLevelList[j] == i)
                        {
                            if (i < 32)
                            {
                                lLongList_UserLevel[i] = (long)Math.Pow(2, lUserLevelList[j]);
                                lLongUserLevel0 += lLongList_UserLevel[i];
                            }
                            else if (i >= 32 && i < 64)
                            {
                                lLongList_UserLevel[i] = (long)Math.Pow(2, (lUserLevelList[j] - 32));
                                lLongUserLevel1 += lLongList_UserLevel[i];
                            }
                            else if (i >= 64 && i < 96)
                            {
                                lLongList_UserLevel[i] = (long)Math.Pow(2, (lUserLevelList[j] - 64));
                                lLongUserLevel2 += lLongList_UserLevel[i];
                            }
                            else if (i >= 96 && i < 128)
                            {
                                lLongList_UserLevel[i] = (long)Math.Pow(2, (lUserLevelList[j] - 96));
                                lLongUserLevel3 += lLongList_UserLevel[i];
                            }
                        }
                    }
                }
                // The group is looked up by name again for each word and written as a long;
                // getUserLevelList reads these same four properties back.
                zPassword.ItemUserGroup(UserGroup.Key).set_DynProperties("UserGroupLevel0", lLongUserLevel0);
                zPassword.ItemUserGroup(UserGroup.Key).set_DynProperties("UserGroupLevel1", lLongUserLevel1);
                zPassword.ItemUserGroup(UserGroup.Key).set_DynProperties("UserGroupLevel2", lLongUserLevel2);
                zPassword.ItemUserGroup(UserGroup.Key).set_DynProperties("UserGroupLevel3", lLongUserLevel3);
            }
            return true;
        }

        /// <summary>
        /// Turns the four 32-bit level words back into level numbers. Each word is tested from bit
        /// 31 down to bit 0, and the word's offset (0, 32, 64 or 96) is added. For example, Level0
        /// = 6 gives levels 2 and 1.
        /// </summary>
        private List<int> getUserLevelList(IUserGroup UserGroup)
        {
            List<int> lInt_UserLevelList = new List<int>();
            uint[] lUInt_Level = new uint[4];
            // Convert.ToUInt32 throws OverflowException for a negative or too large value, which
            // ends getUserGroupsWithLevels' loop through its catch.
            lUInt_Level[0] = Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel0"));
            lUInt_Level[1] = Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel1"));
            lUInt_Level[2] = Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel2"));
            lUInt_Level[3] = Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel3"));
            int[] lInt_LevelOffsets = new int[] { 0, 32, 64, 96 };
            for (int i = 0; i < 4; i++)
            {
                // Greedy decoding: for each bit from 31 down to 0, 2^j is subtracted when the
                // remainder stays at or above zero, and the level is recorded. For Level1 = 2: j=1
                // gives 2 - 2 = 0, so level 1 + 32 = 33 is added.
                long lLong_UserLevel = lUInt_Level[i];
                for (int j = 31; j >= 0; j--)
                {
                    long lLong_UserLevelTemp = lLong_UserLevel - (long)Math.Pow(2, j);
                    // The zero and positive branches do the same thing, so together they act as a
                    // single "remainder >= 0" test. Once the remainder reaches 0, every later
                    // subtraction is negative and nothing more is added.
                    if (lLong_UserLevelTemp == 0)
                    {
                        lInt_UserLevelList.Add(j + lInt_LevelOffsets[i]);
                        lLong_UserLevel = lLong_UserLevelTemp;
                    }
                    else if (lLong_UserLevelTemp > 0)
                    {
                        lInt_UserLevelList.Add(j + lInt_LevelOffsets[i]);
                        lLong_UserLevel = lLong_UserLevelTemp;
                    }
                }
            }
            // Level 0 is added when the words do not hold it, and the list is returned sorted in
            // ascending order.
            if (!lInt_UserLevelList.Contains(0))
                lInt_UserLevelList.Add(0);
            lInt_UserLevelList.Sort();
            return lInt_UserLevelList;
        }
        #endregion
    }
}
