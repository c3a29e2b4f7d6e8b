/*
 * Moves a profile of project settings between the workspace's active zenOn project and in-memory
 * settings objects. LoadProfil binds zCurrentProject to the active document and fills lstSettings
 * through the getter methods, which read named dynamic properties and return null on any error.
 * SaveProfil writes the objects held in ListSettings back through the setter methods, then imports
 * the queued template files. Within this class zCurrentProject is assigned only by LoadProfil, so
 * SaveProfil relies on a prior successful load. User levels travel in two forms: a "level=name;"
 * string for the project-wide list, and four 32-bit words per user group, converted by the helper
 * methods at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using zenOn;
using System.Diagnostics;

namespace WorkspaceAddin
{
    /// <summary>
    /// Reads and writes profile settings directly on the workspace's active project; the
    /// constructor passes its arguments to the base Profil unchanged.
    /// </summary>
    class ProfilFromProject : Profil
    {
        public ProfilFromProject(string _WorkingFolderName, string[] _SubDirectories)
            : base(_WorkingFolderName, _SubDirectories)
        { 
        }

        /// <summary>
        /// Fills the settings slots from the active project and returns true; returns false when
        /// there is no active document or an exception escapes.
        /// </summary>
        public override bool LoadProfil()
        {
            try
            {
                // Without an active document nothing is touched, so zCurrentProject and the slots
                // keep their earlier values.
                if (zCurrentWorkspace.ActiveDocument != null)
                {
                    zCurrentProject = zCurrentWorkspace.ActiveDocument;
                    // Slot 0 always gets a fresh GeneralSettings; the other slots are addressed
                    // through enGeneralSettingsPosition.
                    lstSettings[0] = new GeneralSettings("GeneralSettings_Project");
                    // Each getter catches its own errors and returns null, so a slot can hold null
                    // while LoadProfil still reports success.
                    lstSettings[(int)enGeneralSettingsPosition.iProjectProperties] = getCurrentProjectProperties();
                    lstSettings[(int)enGeneralSettingsPosition.iUserAdministration] = getCurrentUserAdministration();
                    lstSettings[(int)enGeneralSettingsPosition.iCelAlarms] = getCurrentCelAlarms();
                    lstSettings[(int)enGeneralSettingsPosition.iDefaultTemplates] = getCurrentTemplates();

                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject LoadProfil: " + e.Message + " " + e.Source);
                return false;
            }
        }
        /// <summary>
        /// Writes sections in a fixed order: project properties, user administration, CEL and
        /// alarms, then file imports. Each setter logs and swallows its own exceptions, so true is
        /// returned even when a section failed.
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
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject SaveProfil: " + e.Message + " " + e.Source);
                return false;
            }
        }
        public override bool CreateNewProject()
        {
            bool result = false;
            // The project folder is the process's current directory plus projectName, e.g. current
            // directory "C:\Work" and projectName "Line1" give "C:\Work\Line1".
            string path = Directory.GetCurrentDirectory() + @"\" + projectName;
            // The boolean result of CreateEx is passed through unchanged.
            if (zCurrentWorkspace.Parent.Projects().CreateEx(projectName, path, false, false, ""))
                result = true;
            else
                result = false;
            return result;
        }

        #region Getter

        /// <summary>
        /// Get the current settings: ProjectProperties
        /// </summary>
        /// <returns>A ProjectProperties-Object</returns>
        private ProjectProperties getCurrentProjectProperties()
        {
            // Any failed read or conversion below abandons the whole object and yields null.
            try
            {
                ProjectProperties result = new ProjectProperties("ProjectProperties_Project");

                // Text properties are taken with ToString, so each must return a non-null value.
                result.Author = zCurrentProject.get_DynProperties("Author").ToString();
                result.Manager = zCurrentProject.get_DynProperties("Manager").ToString();
                result.Company = zCurrentProject.get_DynProperties("Company").ToString();
                result.Comment = zCurrentProject.get_DynProperties("Comment").ToString();

                result.ProjectName = zCurrentProject.Name;

                // Numeric flags become booleans with Convert.ToBoolean, so any non-zero value
                // reads as true.
                result.NetActive = Convert.ToBoolean(zCurrentProject.get_DynProperties("NetActive"));
                result.NetServer = zCurrentProject.get_DynProperties("NetServer").ToString();
                result.NetSB = zCurrentProject.get_DynProperties("NetSB").ToString();
                result.NetType = Convert.ToInt32(zCurrentProject.get_DynProperties("NetType"));
                result.NetTokenActive = Convert.ToBoolean(zCurrentProject.get_DynProperties("NetTokenActive"));
                result.NetTokenQuestion = Convert.ToInt32(zCurrentProject.get_DynProperties("NetTokenQuestion"));
                result.NetTokenQuit = Convert.ToInt32(zCurrentProject.get_DynProperties("NetTokenQuit"));

                result.ChangeLogAktiv = Convert.ToBoolean(zCurrentProject.get_DynProperties("ChangeLogAktiv"));
                result.ChangeLogState = Convert.ToInt32(zCurrentProject.get_DynProperties("ChangeLogState"));

                return result;
            }
            catch(Exception e)
            {
                Debug.Print("ERROR ProfilFromProject getCurrentProjectProperties: " + e.Message + " " + e.Source);
                return null;
            }

        }
        private UserAdministration getCurrentUserAdministration()
        {
            try
            {
                 // Reads the password and login policy, the project user level list and the user
                 // groups with their levels.
                 UserAdministration result = new UserAdministration("UserAdministration_Project");

                 result.DelUser = Convert.ToBoolean(zCurrentProject.get_DynProperties("DelUser"));
                 result.PWValid = Convert.ToInt32(zCurrentProject.get_DynProperties("PWValid"));
                 result.MinPwLength = Convert.ToInt32(zCurrentProject.get_DynProperties("MinPwLength"));
                 result.UserTries = Convert.ToInt32(zCurrentProject.get_DynProperties("UserTries"));
                 result.PasswordTries = Convert.ToInt32(zCurrentProject.get_DynProperties("PasswordTries"));
                 result.UseActiveDirectory = Convert.ToInt32(zCurrentProject.get_DynProperties("UseActiveDirectory"));
                 result.ADAM = zCurrentProject.get_DynProperties("ADAM").ToString();
                 result.ADAMUser = zCurrentProject.get_DynProperties("ADAMUser").ToString();
                 result.ADAMPwd = zCurrentProject.get_DynProperties("ADAMPwd").ToString();
                 result.AutoLogout = Convert.ToBoolean(zCurrentProject.get_DynProperties("AutoLogout"));
                 result.AutoLogoutTime = Convert.ToInt32(zCurrentProject.get_DynProperties("AutoLogoutTime"));
                 result.TempLogin = Convert.ToBoolean(zCurrentProject.get_DynProperties("TempLogin"));
                 result.DisabledButtonStyle = Convert.ToInt32(zCurrentProject.get_DynProperties("DisabledButtonStyle"));
                 // The project's level list is parsed from its "level=name;" string form.
                 result.UserLevelList = getUserLevelListFromString(zCurrentProject, "UserLevelList");
                 // Group levels are decoded from each group's four bit words by getUserLevelList.
                 result.UserGroups = getUserGroupsWithLevels(zCurrentProject.Passwords());

                 return result;
            }
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject getCurrentUserAdministration: " + e.Message + " " + e.Source);
                return null;
            }
        }

        private CelAlarms getCurrentCelAlarms()
        {
            try
            {
                // Reads CEL and alarm options plus the names of all existing alarm groups and
                // classes.
                CelAlarms result = new CelAlarms("CelAlarms_Project_Project");

                result.CELAdminActive = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELAdminActive"));
                result.CELSpontan = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELSpontan"));
                result.CELSysMsgPrint = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELSysMsgPrint"));
                result.EditSignature = Convert.ToBoolean(zCurrentProject.get_DynProperties("EditSignature"));
                result.CELLongDynLimits = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELLongDynLimits"));
                result.CELTextLen = Convert.ToInt32(zCurrentProject.get_DynProperties("CELTextLen"));
                result.CELMemCount = Convert.ToInt32(zCurrentProject.get_DynProperties("CELMemCount"));
                result.SaveCelStack = Convert.ToBoolean(zCurrentProject.get_DynProperties("SaveCelStack"));
                result.CelOnlyStack = Convert.ToInt32(zCurrentProject.get_DynProperties("CelOnlyStack"));
                result.AlarmCELAcknowledge = Convert.ToBoolean(zCurrentProject.get_DynProperties("AlarmCELAcknowledge"));
                result.CELPokeAck = Convert.ToBoolean(zCurrentProject.get_DynProperties("CELPokeAck"));
                result.RecipeWriteToCEL = Convert.ToInt32(zCurrentProject.get_DynProperties("RecipeWriteToCEL"));
                result.RecipeChangeToCEL = Convert.ToInt32(zCurrentProject.get_DynProperties("RecipeChangeToCEL"));

                // Reading index "[-1]" gives the entry count; the unboxing cast to uint needs the
                // value boxed as uint, otherwise the exception is caught and null returned.
                uint groupCount = (uint)zCurrentProject.get_DynProperties("AlarmGroups[-1]");
                if (groupCount > 0)
                {
                    for (int j = 0; j < groupCount; j++)
                    {
                        // Names are appended in index order, from 0 up to the count minus one.
                        result.AlarmGroups.Add(zCurrentProject.get_DynProperties("AlarmGroups[" + j.ToString() + "].Name").ToString());
                    }
                }
                uint classCount = (uint)zCurrentProject.get_DynProperties("AlarmClasses[-1]");
                if (classCount > 0)
                {
                    for (int j = 0; j < classCount; j++)
                    {
                        result.AlarmClasses.Add(zCurrentProject.get_DynProperties("AlarmClasses[" + j.ToString() + "].Name").ToString());
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject getCurrentCelAlarms: " + e.Message + " " + e.Source);
                return null;
            }
        }


        /// <summary>
        /// Only a named, empty Templates object is created; nothing is read from the project, and
        /// template files reach the project through the import dictionaries in setXMLTemplates
        /// instead.
        /// </summary>
        private Templates getCurrentTemplates()
        {
            Templates result = new Templates("Templates_Project");
             return result;
        }

        #endregion Getter

        #region Setter

        private void setProjectProperties()
        {
            try
            {
                // A null slot makes the first member access throw, which the catch below logs, so
                // no property of this section is written.
                ProjectProperties loaded = (ProjectProperties)this.ListSettings[(int)enGeneralSettingsPosition.iProjectProperties];

                zCurrentProject.set_DynProperties("Author", loaded.Author);
                zCurrentProject.set_DynProperties("Manager", loaded.Manager);
                zCurrentProject.set_DynProperties("Company", loaded.Company);
                zCurrentProject.set_DynProperties("Comment", loaded.Comment);


                // NetActive is set to 1 here and only cleared at the end of the method, so all
                // network values below are written while it is 1.
                zCurrentProject.set_DynProperties("NetActive", 1);
                zCurrentProject.set_DynProperties("NetServer", loaded.NetServer.Trim());
                // NetSB and NetType are written only when NetServer and NetSB are both non-empty;
                // the check uses NetServer untrimmed, so "  " passes while "" is written as the
                // server.
                if (!loaded.NetServer.Equals("") && !loaded.NetSB.Equals(""))
                {
                    zCurrentProject.set_DynProperties("NetSB", loaded.NetSB);
                    zCurrentProject.set_DynProperties("NetType", loaded.NetType);
                }
                // The token switch follows the same pattern: 1 while its question and quit values
                // are written, then 0 if the profile has it off.
                zCurrentProject.set_DynProperties("NetTokenActive", 1);
                zCurrentProject.set_DynProperties("NetTokenQuestion", loaded.NetTokenQuestion);
                zCurrentProject.set_DynProperties("NetTokenQuit", loaded.NetTokenQuit);
                if (!loaded.NetTokenActive)
                    zCurrentProject.set_DynProperties("NetTokenActive", 0);

                // The change log switch is likewise held at 1 while ChangeLogState is written.
                zCurrentProject.set_DynProperties("ChangeLogAktiv", 1);
                zCurrentProject.set_DynProperties("ChangeLogState", loaded.ChangeLogState);
                if (!loaded.ChangeLogAktiv)
                    zCurrentProject.set_DynProperties("ChangeLogAktiv", 0);

                // The network switch is cleared last, after every dependent value above has been
                // written.
                if (!loaded.NetActive)
                    zCurrentProject.set_DynProperties("NetActive", 0);
            }
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject setProjectProperties: " + e.Message + " " + e.Source);
            }
        }
        private void setUserAdministrations()
        {
            try
            {
                UserAdministration loaded = (UserAdministration)this.ListSettings[(int)enGeneralSettingsPosition.iUserAdministration];

                // DelUser is converted to 0 or 1, while AutoLogout further down is passed as a
                // bool.
                zCurrentProject.set_DynProperties("DelUser", Convert.ToInt32(loaded.DelUser));
                zCurrentProject.set_DynProperties("PWValid", loaded.PWValid);
                zCurrentProject.set_DynProperties("MinPwLength", loaded.MinPwLength);
                zCurrentProject.set_DynProperties("UserTries", loaded.UserTries);
                zCurrentProject.set_DynProperties("PasswordTries", loaded.PasswordTries);
                // UseActiveDirectory is 2 while the ADAM values are written, then replaced by the
                // profile's value unless that value is itself 2.
                zCurrentProject.set_DynProperties("UseActiveDirectory", 2);
                zCurrentProject.set_DynProperties("ADAM", loaded.ADAM);
                zCurrentProject.set_DynProperties("ADAMUser", loaded.ADAMUser);
                zCurrentProject.set_DynProperties("ADAMPwd", loaded.ADAMPwd);
                if (loaded.UseActiveDirectory != 2)
                {
                    zCurrentProject.set_DynProperties("UseActiveDirectory", loaded.UseActiveDirectory);
                }
                zCurrentProject.set_DynProperties("AutoLogout", loaded.AutoLogout);
                zCurrentProject.set_DynProperties("AutoLogoutTime", loaded.AutoLogoutTime);
                // TempLogin is written as 0 and raised to 1 only when the profile enables it.
                zCurrentProject.set_DynProperties("TempLogin", 0);
                zCurrentProject.set_DynProperties("DisabledButtonStyle", loaded.DisabledButtonStyle);
                if (loaded.TempLogin)
                    zCurrentProject.set_DynProperties("TempLogin", 1);

                // The level list is written before the groups; setUserGroups creates any group
                // missing from the project.
                setUserLevelListToDynProperty(zCurrentProject, loaded.UserLevelList);
                setUserGroups(zCurrentProject.Passwords(), loaded.UserGroups);
            }
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject setUserAdministration: " + e.Message + " " + e.Source);
            }
        }

        /// <summary>
        /// Writes CEL options, then adds the profile's alarm classes and groups to the project's
        /// lists.
        /// </summary>
        private void setCelAlarms()
        {
            try
            {
                CelAlarms loaded = (CelAlarms)this.ListSettings[(int)enGeneralSettingsPosition.iCelAlarms];

                // CELAdminActive is held at 1 while the options and alarm entries are written and
                // cleared at the end if the profile has it off.
                zCurrentProject.set_DynProperties("CELAdminActive", 1);
                zCurrentProject.set_DynProperties("CELSpontan", Convert.ToInt32(loaded.CELSpontan));
                zCurrentProject.set_DynProperties("CELSysMsgPrint", Convert.ToInt32(loaded.CELSysMsgPrint));
                zCurrentProject.set_DynProperties("EditSignature", Convert.ToInt32(loaded.EditSignature));
                zCurrentProject.set_DynProperties("CELLongDynLimits", Convert.ToInt32(loaded.CELLongDynLimits));
                zCurrentProject.set_DynProperties("CELTextLen", loaded.CELTextLen);
                zCurrentProject.set_DynProperties("CELMemCount", loaded.CELMemCount);
                zCurrentProject.set_DynProperties("SaveCelStack", loaded.SaveCelStack);
                zCurrentProject.set_DynProperties("CelOnlyStack", loaded.CelOnlyStack);
                zCurrentProject.set_DynProperties("AlarmCELAcknowledge", loaded.AlarmCELAcknowledge);
                zCurrentProject.set_DynProperties("CELPokeAck", loaded.CELPokeAck);
                zCurrentProject.set_DynProperties("RecipeWriteToCEL", loaded.RecipeWriteToCEL);
                zCurrentProject.set_DynProperties("RecipeChangeToCEL", loaded.RecipeChangeToCEL);

                // Classes use type 1 and groups type 2; names already present are skipped, so
                // saving twice adds no duplicates.
                foreach (string cls in loaded.AlarmClasses)
                {
                    CreateNewAlarmType(1, cls);
                }
                foreach (string grps in loaded.AlarmGroups)
                {
                    CreateNewAlarmType(2, grps);
                }
                if (!loaded.CELAdminActive)
                    zCurrentProject.set_DynProperties("CELAdminActive", 0);
            }
            catch (Exception e)
            {
                Debug.Print("ERROR ProfilFromProject setCelAlarms: " + e.Message + " " + e.Source);
            }
        }

        private void setXMLTemplates()
        {
            try
            {
                // Each dictionary value is a source file path handed to the matching import; the
                // keys are not used here.
                if (dicScreensImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> screen in dicScreensImport)
                    {
                        zCurrentProject.DynPictures().Import(screen.Value);
                    }
                }
                if (dicDatatypesImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> datatypes in dicDatatypesImport)
                    {
                        zCurrentProject.VarTypes().Import(datatypes.Value);
                    }
                }
                if (dicColorPalattesImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> colors in dicColorPalattesImport)
                    {
                        zCurrentProject.ColorPalettes().Import(colors.Value);
                    }
                }
                if (dicReactionMatrixImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> matrix in dicReactionMatrixImport)
                    {
                        zCurrentProject.Remas().Import(matrix.Value);
                    }
                }
                if (dicSymbolsImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> symbol in dicSymbolsImport)
                    {
                        // Symbol files are imported with an empty string as the first argument.
                        zCurrentProject.Symbols.Import("", symbol.Value);
                    }
                }
                if (dicReportsImport.Count > 0)
                {
                    foreach (KeyValuePair<string, string> report in dicReportsImport)
                    {
                        // The print module folder is created on demand before each report copy.
                        if (!Directory.Exists(zCurrentProject.get_ModulePath(zenOn.tpModulePaths.TP_PRINT)))
                            Directory.CreateDirectory(zCurrentProject.get_ModulePath(zenOn.tpModulePaths.TP_PRINT));
                        // Reports keep their file name and overwrite any file of that name already
                        // in the print folder.
                        File.Copy(report.Value, zCurrentProject.get_ModulePath(zenOn.tpModulePaths.TP_PRINT) + "\\" + Path.GetFileName(report.Value), true);
                    }
                }
            }
            catch (Exception e)
            {
                // A failing import ends the whole method, so later files and later categories are
                // not imported.
                Debug.Print("ERROR ProfilFromProject setXMLTemplates: " + e.Message + " " + e.Source);
            }
        }
        #endregion Setter

        #region Helper Methods

        /// <summary>
        /// Appends NewName to one of the project's alarm lists (1 classes, 2 groups, 3 areas)
        /// unless an entry with that exact name exists; returns true only when an entry was
        /// created.
        /// </summary>
        public bool CreateNewAlarmType(int AlarmTypeIndex, string NewName)
        {
             try
              {
                 // Only indices 1 to 3 select a list; any other index leaves PropertyName empty.
                 string PropertyName = string.Empty;
                 switch (AlarmTypeIndex)
                 {
                     case 1:
                         PropertyName = "AlarmClasses";
                         break;
                     case 2:
                         PropertyName = "AlarmGroups";
                         break;

                     case 3:
                         PropertyName = "AlarmAreas";
                         break;
                  }

                  // The "[-1]" index yields the entry count, unboxed as uint.
                  uint Count = (uint)zCurrentProject.get_DynProperties(PropertyName + "[-1]");
                  bool Exist = false;

                  // Every entry is compared, case-sensitively, without stopping at the first
                  // match.
                  for (int i = 0; i < Count; i++)
                  {
                      if (zCurrentProject.get_DynProperties(PropertyName + "[" + i.ToString() + "].Name").ToString().Equals(NewName))
                          Exist = true;
                  }

                  if (!Exist)
                  {
                        // The new entry takes index Count: with 3 classes, "AlarmClasses[3]" and
                        // "AlarmClasses[3].Name" are created and then the name is set.
                        zCurrentProject.CreateDynProperty(PropertyName + "[" + Count.ToString() + "]");
                        zCurrentProject.CreateDynProperty(PropertyName + "[" + Count.ToString() + "].Name");
                        zCurrentProject.set_DynProperties(PropertyName + "[" + Count.ToString() + "].Name", NewName);
                        return true;
                   }
                   else return false;
              }
              catch (Exception ex)
              {
                  Debug.Print("createNewAlarmType" + ex.Message);
                  return false;
              }
        }

        #endregion

        /// <summary>
        /// Parses "level=name" pairs separated by ';' into a dictionary; any property name other
        /// than "UserLevelList" yields an empty dictionary.
        /// </summary>
        private Dictionary<int, string> getUserLevelListFromString(zenOn.IProject CurrentProject, string DynPropertyName)
        {
            Dictionary<int, string> result = new Dictionary<int, string>();
         
            if (DynPropertyName == "UserLevelList")
            {
                string userLevelList = CurrentProject.get_DynProperties(DynPropertyName).ToString();
                // Empty segments are dropped, so "0=Admin;5=Operator;" gives {0: "Admin", 5:
                // "Operator"}.
                foreach (string segment in userLevelList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] levelAndName = segment.Split('=');
                    // Only the text between the first and second '=' is kept as the name; a
                    // repeated level, a segment without '=' or a non-numeric level throws, and the
                    // caller then returns null.
                    result.Add(Convert.ToInt32(levelAndName[0]), levelAndName[1]);
               }
            }
            return result;
        }
        /// <summary>
        /// Maps each user group name to its sorted level numbers; on an exception the groups read
        /// so far are returned.
        /// </summary>
        private Dictionary<string, int[]> getUserGroupsWithLevels(zenOn.IPasswords zPasswords)
        {
            Dictionary<string, int[]> result = new Dictionary<string, int[]>();
            // The group count is read outside the try, so a failure here reaches the caller's
            // catch.
            int groupCount = zPasswords.CountUserGroup;

            try
            {

                for (int i = 0; i < groupCount; i++)
                {
                    string sGroupName = zPasswords.ItemUserGroup(i).get_DynProperties("UserGroupName").ToString();
                    IUserGroup CurrentUserGroup = zPasswords.ItemUserGroup(i);

                     int[] intUserLevels = getUserLevelList(CurrentUserGroup).ToArray();

                    // A repeated group name makes Add throw, which ends the loop with a partial
                    // result.
                    result.Add(sGroupName, intUserLevels);
                }
            }
            catch (Exception e)
            {
                Debug.Print("ERROR getUserGroupsWithLevels: " + e.Message + " " + e.Source);
            }
            return result;
        }

        /// <summary>
        /// Joins the dictionary into "level=name;" form and writes it to UserLevelList; returns
        /// false only when that write throws.
        /// </summary>
        private bool setUserLevelListToDynProperty(zenOn.IProject CurrentProject, Dictionary<int, string> UserLevelList)
        {
            int i = 0;
            string sUserLevelList = String.Empty;
            foreach (KeyValuePair<int, string> userLevel in UserLevelList)
            {
                // Every entry, the last included, gets a trailing ';', e.g. {0: "Admin", 5: "Op"}
                // becomes "0=Admin;5=Op;", which the reader accepts because it drops empty
                // segments.
                sUserLevelList += userLevel.Key.ToString() + "=" + userLevel.Value;
                if (i < UserLevelList.Count)
                {
                    sUserLevelList += ";";
                }
                i += 1;
            }
            try
            {
                CurrentProject.set_DynProperties("UserLevelList", sUserLevelList);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates missing user groups and writes each group's levels as four 32-bit words; returns
        /// true once all groups are processed.
        /// </summary>
        private bool setUserGroups(zenOn.IPasswords zPassword, Dictionary<string, int[]> UserGroups)
        {
            foreach (KeyValuePair<string, int[]> GroupPair in UserGroups)
            {

                // A group is looked up by name and created with level 0 when absent, so the writes
                // below find it.
                if( zPassword.ItemUserGroup(GroupPair.Key)  == null)
                {
                    zPassword.CreateUserGroup(GroupPair.Key, 0);
                }

               int[] zLevels = GroupPair.Value;
               // Level n sets bit n mod 32 in word n / 32, e.g. levels {0, 5, 33, 100} give l0 = 1
               // + 32 = 33, l1 = 2, l2 = 0 and l3 = 16.
               long[] cLevels = new long[128];
               long l0 = 0;
               long l1 = 0;
               long l2 = 0;
               long l3 = 0;

               // Only levels 0 to 127 match a pass of this loop; levels outside that range are
               // ignored.
               for (int i = 0; i < 128; i++)
               {
                   for (int l = 0; l < zLevels.Length; l++)
                   {
                        if( zLevels[l] == i)
                        {
                            if (i < 32)
                            {
                                cLevels[i] = Convert.ToInt64(System.Math.Pow(2, zLevels[l]));
                                l0 = l0 + cLevels[i];
                            }
                            else if (i >= 32 && i < 64)
                            {
                                cLevels[i] = Convert.ToInt64(System.Math.Pow(2, zLevels[l] - 32));
                                l1 = l1 + cLevels[i];
                            }
                            else if (i >= 64 && i < 96 )
                            {
                                cLevels[i] = Convert.ToInt64(System.Math.Pow(2, zLevels[l] - 64));
                                l2 = l2 + cLevels[i];
                            }
                            else if (i >= 96 && i < 128)
                            {
                                cLevels[i] = Convert.ToInt64(System.Math.Pow(2, zLevels[l] - 96));
                                l3 = l3 + cLevels[i];
                            }
                        }
                   }
                   
               }

               // All four words are written, so levels absent from the profile are cleared in the
               // group.
               zPassword.ItemUserGroup(GroupPair.Key).set_DynProperties("UserGroupLevel0", l0);
               zPassword.ItemUserGroup(GroupPair.Key).set_DynProperties("UserGroupLevel1", l1);
               zPassword.ItemUserGroup(GroupPair.Key).set_DynProperties("UserGroupLevel2", l2);
               zPassword.ItemUserGroup(GroupPair.Key).set_DynProperties("UserGroupLevel3", l3);
            }

            return true;
        }

        /// <summary>
        /// Decodes a group's four level words into level numbers, sorted ascending, always
        /// including 0.
        /// </summary>
        private List<int> getUserLevelList(zenOn.IUserGroup UserGroup)
        {
            List<int> result = new List<int>();
            
            uint[] zLevel = new uint[4] { Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel0")), Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel1")), Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel2")), Convert.ToUInt32(UserGroup.get_DynProperties("UserGroupLevel3")) };
            // Word i covers levels 32*i to 32*i+31.
            int[] levelOffsets = { 0, 32, 64, 96 };
            for (int i = 0; i < 4; i++)
            {
                long word = zLevel[i];
                // Bits are found by subtracting powers of two from the highest down, e.g. word 0 =
                // 33 yields levels 5 then 0, and word 1 = 2 yields level 33.
                for (int j = 31; j >= 0; j--)
                {
                    long rest = word - Convert.ToInt64(System.Math.Pow(2, j));
                    if (rest >= 0)
                    {
                        result.Add(j + levelOffsets[i]);
                        word = rest;
                    }
                }
            }
            // Level 0 is added before sorting when the words do not hold it.
            if (!result.Contains(0))
                result.Add(0);
            // Sorting undoes the high-to-low order of decoding, so {5, 0, 33} returns as {0, 5,
            // 33}.
            result.Sort();
            return result;
        }
    }
}
