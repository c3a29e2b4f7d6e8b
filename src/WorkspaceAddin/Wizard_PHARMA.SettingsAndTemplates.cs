/*
 * Moves wizard settings between the form's tab controls and the shared sController object, and
 * manages the template files behind the template list boxes. updatesControllerFromTabProberties
 * copies every control value into sController's tab sections and rebuilds its project template
 * collections from the project list boxes. updateTabProbertiesFromLoadedProfil does the reverse
 * after a profile is loaded. It then fills the template lists by copying files from the
 * PharmaWizard template folder under the zenOn project directory into the controller's working
 * folder. The import, export, add and delete helpers copy or remove files between those two
 * folders and user-chosen locations, and keep the list boxes in step. The loadedusergroups
 * dictionary holds the user groups between the grids and the controller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using Microsoft.Win32;

using zenOn;
using System.Collections.Generic;


using System.Threading;
using System.Xml.Serialization;

namespace WorkspaceAddin
{
    public partial class Wizard_PHARMA : Form
	{
        #region update Controller form TabProberties

        /// <summary>
        /// updates the Settings for the Viewer Wizard 
        /// are called after new user inputs (e.g. save, close wizard and so on)
        /// </summary>

        private bool updatesControllerFromTabProberties()
        {
            // Any exception ends the copy at once and returns false. Most likely is a
            // FormatException from Convert.ToInt32 on an empty or non-numeric text box. Values
            // assigned before the failing line stay in the controller, and later ones keep their
            // old values.
            try
            {
                //Tab1 - Properties
                sController.Tab_ProjectProperties.Author = this.txtAuthorSettings.Text;
                sController.Tab_ProjectProperties.Manager = this.txtMangerSettings.Text;
                sController.Tab_ProjectProperties.Company = this.txtCompanyNameSettings.Text;
                sController.Tab_ProjectProperties.Comment = this.txtCommentsSettings.Text;

                sController.Tab_ProjectProperties.NetActive = this.chkNetworkActive.Checked;

                // An empty server name is stored as the text "<no computer>". The reload method
                // writes NetServer back into the text box unchanged, so after a reload that text
                // shows in the box and is saved as a real name next time.
                if (this.txtServerName.Text == "")
                    sController.Tab_ProjectProperties.NetServer = "<no computer>";
                else
                    sController.Tab_ProjectProperties.NetServer = this.txtServerName.Text;

                if (this.txtStandbyName.Text == "")
                    sController.Tab_ProjectProperties.NetSB = "<no computer>";
                else
                    sController.Tab_ProjectProperties.NetSB = this.txtStandbyName.Text;

                // SelectedIndex is -1 when nothing is selected, and that -1 is stored as is.
                // Assigning -1 back on reload clears the combo box selection.
                sController.Tab_ProjectProperties.NetType = this.cboNetworkType.SelectedIndex;
                sController.Tab_ProjectProperties.NetTokenActive = this.chkNetworkAuthorization.Checked;
                // The timeouts are parsed with Convert.ToInt32. For example "30" gives 30, while
                // "" or "2.5" throws and sends control to the catch below.
                sController.Tab_ProjectProperties.NetTokenQuestion = Convert.ToInt32(this.txtRequestTimeout.Text);
                sController.Tab_ProjectProperties.NetTokenQuit = Convert.ToInt32(this.txtAcknowTimeout.Text);

                sController.Tab_ProjectProperties.ChangeLogAktiv = this.chkHistoryOfChanges.Checked;
                sController.Tab_ProjectProperties.ChangeLogState = this.cboHistoryofChangesDetailingLevel.SelectedIndex;

                //Tab 2 - Alarm and Cel
                sController.Tab_CelAlarm.CELAdminActive = chkCELAdminActive.Checked;
                sController.Tab_CelAlarm.CELSpontan = chkCELSpontan.Checked;
                sController.Tab_CelAlarm.CELSysMsgPrint = chkCELSysMsgPrint.Checked;
                sController.Tab_CelAlarm.EditSignature = chkEditSignature.Checked;
                sController.Tab_CelAlarm.CELLongDynLimits = chkLongDynLimits.Checked;
                sController.Tab_CelAlarm.CELTextLen = Convert.ToInt32(txtCELTextLen.Text);
                sController.Tab_CelAlarm.CELMemCount = Convert.ToInt32(txtCelMemCount.Text);
                sController.Tab_CelAlarm.SaveCelStack = chkSaveCelStack.Checked;
                sController.Tab_CelAlarm.CelOnlyStack = cboCelOnlyStack.SelectedIndex;
                sController.Tab_CelAlarm.AlarmCELAcknowledge = chkAlarmCELAcknowledge.Checked;
                sController.Tab_CelAlarm.CELPokeAck = chkCELPokeAck.Checked;
                sController.Tab_CelAlarm.RecipeWriteToCEL = cboRecipeWriteToCEL.SelectedIndex;
                sController.Tab_CelAlarm.RecipeChangeToCEL = cboRecipeChangeToCEL.SelectedIndex;

                // Clearing before refilling makes the controller list mirror the list box exactly,
                // in list box order. Without Clear, each save would append the same names again.
                sController.Tab_CelAlarm.AlarmClasses.Clear();
                for (int i = 0; i < this.lstAlarmClasses.Items.Count; i++)
                    sController.Tab_CelAlarm.AlarmClasses.Add(this.lstAlarmClasses.Items[i].ToString());

                //reset List
                sController.Tab_CelAlarm.AlarmGroups.Clear();
                for (int i = 0; i < this.lstAlarmGroups.Items.Count; i++)
                    sController.Tab_CelAlarm.AlarmGroups.Add(this.lstAlarmGroups.Items[i].ToString());

                //Tab 3 - User Administration
                sController.Tab_UserAdministration.DelUser = chkDeletingUsers.Checked;
                sController.Tab_UserAdministration.PWValid = Convert.ToInt32(txtPWValid.Text);
                sController.Tab_UserAdministration.MinPwLength = Convert.ToInt32(txtMinPwLength.Text);
                sController.Tab_UserAdministration.UserTries = Convert.ToInt32(txtUserTries.Text);
                sController.Tab_UserAdministration.PasswordTries = Convert.ToInt32(txtPasswordTries.Text);
                sController.Tab_UserAdministration.UseActiveDirectory = cboADAM.SelectedIndex;
                sController.Tab_UserAdministration.ADAM = txtADAM.Text;
                sController.Tab_UserAdministration.ADAMUser = txtADAMUser.Text;
                sController.Tab_UserAdministration.ADAMPwd = txtADAMPwd.Text;
                sController.Tab_UserAdministration.AutoLogout = chkAutoLogout.Checked;
                sController.Tab_UserAdministration.AutoLogoutTime = Convert.ToInt32(txtLogOutTime.Text);
                sController.Tab_UserAdministration.TempLogin = chkTempLogin.Checked;
                sController.Tab_UserAdministration.DisabledButtonStyle = cboDisabledButtonStyle.SelectedIndex;

                // The keys are the level numbers shown in column 0. Cells[1].Value must be
                // non-null in every row, or ToString throws and the save fails.
                sController.Tab_UserAdministration.UserLevelList.Clear();
                // Dictionary.Add throws on a duplicate key, so two rows with the same level number
                // make the whole save return false. A null level cell converts to 0 through
                // Convert.ToInt32(object).
                for (int i = 0; i < dgvUserLevelList.RowCount; i++)
                    sController.Tab_UserAdministration.UserLevelList.Add(Convert.ToInt32(dgvUserLevelList.Rows[i].Cells[0].Value), dgvUserLevelList.Rows[i].Cells[1].Value.ToString());

                sController.Tab_UserAdministration.UserGroups.Clear();
                // The int[] values are arrays, so the same array objects end up in both
                // dictionaries. A change to a group's levels through either one shows in both.
                foreach (KeyValuePair<string, int[]> item in loadedusergroups)
                    sController.Tab_UserAdministration.UserGroups.Add(item.Key, item.Value);


                #region set Project Listbox

                //Tab 4 - Templates
                sController.DeleteProjectScreenCollection();
                sController.DeleteProjectDatatypesCollection();
                sController.DeleteProjectColorPalattesCollection();
                sController.DeleteProjectReactionMatrixCollection();
                sController.DeleteProjectSymbolsCollection();
                sController.DeleteProjectReportsCollection();

                addCollectionToListBox(sController.Screens, lstScreensProject);
                addCollectionToListBox(sController.DataTypes, lstDatatypesProject);
                addCollectionToListBox(sController.ColorPalettes, lstColorPalettesProject);
                addCollectionToListBox(sController.ReactionMatrix, lstReactionMatrixProject);
                addCollectionToListBox(sController.Symbols, lstSymbolsProject);
                addCollectionToListBox(sController.Reports, lstReportsProject);

                #endregion

                // True is returned only when every assignment above succeeded.
                return true;
            }
            catch (Exception e)
            {
                Debug.Print("ERROR updatesControllerFromTabProberties:" +
                    e.Source + " " + e.Message);
                // Debug.Print is compiled only into debug builds. In a release build the failure
                // shows only as the false return value.
                return false;
            }
        }

        #endregion


        #region update TabProberties

        /// <summary>
        /// update the TabPage from project settings (.Profile)
        /// </summary>
        private void updateTabProbertiesFromLoadedProfil()
        {
            //Tab 1
            txtAuthorSettings.Text = sController.Tab_ProjectProperties.Author;
            // Each profile text goes into both the Settings tab box and its Finish tab box. Only
            // the Settings boxes are read back when saving.
            txtAuthorFinish.Text = sController.Tab_ProjectProperties.Author;
            txtMangerSettings.Text = sController.Tab_ProjectProperties.Manager;
            txtManagerFnish.Text = sController.Tab_ProjectProperties.Manager;
            txtCompanyNameSettings.Text = sController.Tab_ProjectProperties.Company;
            txtCompanyNameFinish.Text = sController.Tab_ProjectProperties.Company;
            txtCommentsSettings.Text = sController.Tab_ProjectProperties.Comment;
            txtCommentsFinish.Text = sController.Tab_ProjectProperties.Comment;

            chkNetworkActive.Checked = sController.Tab_ProjectProperties.NetActive;
            txtServerName.Text = sController.Tab_ProjectProperties.NetServer;
            txtStandbyName.Text = sController.Tab_ProjectProperties.NetSB;
            // An index outside the combo box's item range throws ArgumentOutOfRangeException.
            // There is no try/catch here, so a bad profile value stops the method and leaves the
            // later controls unchanged.
            cboNetworkType.SelectedIndex = sController.Tab_ProjectProperties.NetType;
            chkNetworkAuthorization.Checked = sController.Tab_ProjectProperties.NetTokenActive;
            // The numbers are turned into text here and parsed back with Convert.ToInt32 on save,
            // so whole numbers survive the round trip unchanged.
            txtRequestTimeout.Text = sController.Tab_ProjectProperties.NetTokenQuestion.ToString();
            txtAcknowTimeout.Text = sController.Tab_ProjectProperties.NetTokenQuit.ToString();

            chkHistoryOfChanges.Checked = sController.Tab_ProjectProperties.ChangeLogAktiv;
            cboHistoryofChangesDetailingLevel.SelectedIndex = sController.Tab_ProjectProperties.ChangeLogState;

            //Tab 2
            chkCELAdminActive.Checked = sController.Tab_CelAlarm.CELAdminActive;
            chkCELSpontan.Checked = sController.Tab_CelAlarm.CELSpontan;
            chkCELSysMsgPrint.Checked = sController.Tab_CelAlarm.CELSysMsgPrint;
            chkEditSignature.Checked = sController.Tab_CelAlarm.EditSignature;
            chkLongDynLimits.Checked = sController.Tab_CelAlarm.CELLongDynLimits;
            txtCELTextLen.Text = sController.Tab_CelAlarm.CELTextLen.ToString();
            txtCelMemCount.Text = sController.Tab_CelAlarm.CELMemCount.ToString();
            chkSaveCelStack.Checked = sController.Tab_CelAlarm.SaveCelStack;
            cboCelOnlyStack.SelectedIndex = sController.Tab_CelAlarm.CelOnlyStack;
            chkAlarmCELAcknowledge.Checked = sController.Tab_CelAlarm.AlarmCELAcknowledge;
            chkCELPokeAck.Checked = sController.Tab_CelAlarm.CELPokeAck;
            cboRecipeWriteToCEL.SelectedIndex = sController.Tab_CelAlarm.RecipeWriteToCEL;
            cboRecipeChangeToCEL.SelectedIndex = sController.Tab_CelAlarm.RecipeChangeToCEL;

            // Both lists are cleared before refilling, so reloading a profile replaces the old
            // entries instead of adding to them.
            lstAlarmClasses.Items.Clear();
            lstAlarmGroups.Items.Clear();
            foreach (string value in sController.Tab_CelAlarm.AlarmClasses)
                lstAlarmClasses.Items.Add(value);
            foreach (string value in sController.Tab_CelAlarm.AlarmGroups)
                lstAlarmGroups.Items.Add(value);

            //Tab 3
            chkDeletingUsers.Checked = sController.Tab_UserAdministration.DelUser;
            txtPWValid.Text = sController.Tab_UserAdministration.PWValid.ToString();
            txtMinPwLength.Text = sController.Tab_UserAdministration.MinPwLength.ToString();
            txtUserTries.Text = sController.Tab_UserAdministration.UserTries.ToString();
            txtPasswordTries.Text = sController.Tab_UserAdministration.PasswordTries.ToString();
            cboADAM.SelectedIndex = sController.Tab_UserAdministration.UseActiveDirectory;
            txtADAM.Text = sController.Tab_UserAdministration.ADAM;
            txtADAMUser.Text = sController.Tab_UserAdministration.ADAMUser;
            txtADAMPwd.Text = sController.Tab_UserAdministration.ADAMPwd;
            chkAutoLogout.Checked = sController.Tab_UserAdministration.AutoLogout;
            txtLogOutTime.Text = sController.Tab_UserAdministration.AutoLogoutTime.ToString();
            chkTempLogin.Checked = sController.Tab_UserAdministration.TempLogin;
            cboDisabledButtonStyle.SelectedIndex = sController.Tab_UserAdministration.DisabledButtonStyle;

            // Column 0 shows the dictionary key and column 1 the name; both are read back.
            dgvUserLevelList.Rows.Clear();
            // Rows was just cleared, so the i-th added row sits at index i. For example, levels
            // {1:"Operator", 2:"Admin"} give row 0 = "1"/"Operator" and row 1 = "2"/"Admin". The
            // keys are stored as text and parsed back to int on save.
            int i = 0;
            foreach (KeyValuePair<int, string> item in sController.Tab_UserAdministration.UserLevelList)
            {
                dgvUserLevelList.Rows.Add();
                dgvUserLevelList.Rows[i].Cells[0].Value = item.Key.ToString();
                dgvUserLevelList.Rows[i].Cells[1].Value = item.Value.ToString();
                i++;
            }
            // The group level grid is only cleared here and is not refilled by this method.
            dgvUserGroups.Rows.Clear();
            dgvGroupLevels.Rows.Clear();
            // loadedusergroups is refilled from the controller so that the next save writes these
            // same groups back. The int[] values are the controller's own array objects.
            loadedusergroups.Clear();
            foreach (KeyValuePair<string, int[]> item in sController.Tab_UserAdministration.UserGroups)
                loadedusergroups.Add(item.Key, item.Value);

            // Only group names go into dgvUserGroups column 0. Their level arrays stay in
            // loadedusergroups.
            i = 0;
            foreach (KeyValuePair<string, int[]> item in loadedusergroups)
            {
                dgvUserGroups.Rows.Add();
                dgvUserGroups.Rows[i].Cells[0].Value = item.Key;
                i++;
            }

            //Tab 4
            lstScreensProject.Items.Clear();
            lstDatatypesProject.Items.Clear();
            lstColorPalettesProject.Items.Clear();
            lstReactionMatrixProject.Items.Clear();
            lstSymbolsProject.Items.Clear();
            lstReportsProject.Items.Clear();

            // Each project list box gets the names that Tab_Templates returns for its kind.
            // updateXMLListBox clears the box itself, so the Clear calls above are repeated there.
            updateXMLListBox(sController.Screens, lstScreensProject);
            updateXMLListBox(sController.DataTypes, lstDatatypesProject);
            updateXMLListBox(sController.ColorPalettes, lstColorPalettesProject);
            updateXMLListBox(sController.ReactionMatrix, lstReactionMatrixProject);
            updateXMLListBox(sController.Symbols, lstSymbolsProject);
            updateXMLListBox(sController.Reports, lstReportsProject);

            // ... and fill the Template lists
            lstScreensXML.Items.Clear();
            lstDatatypesXML.Items.Clear();
            lstColorPalettesXML.Items.Clear();
            lstReactionMatrixXML.Items.Clear();
            lstSymbolsXML.Items.Clear();
            lstReportsXML.Items.Clear();

            // importDefaultTemplates only appends, so the Clear calls above keep names from
            // appearing twice. A kind whose working subfolder does not exist leaves its list
            // empty.
            importDefaultTemplates(sController.Screens, lstScreensXML);
            importDefaultTemplates(sController.DataTypes, lstDatatypesXML);
            importDefaultTemplates(sController.ColorPalettes, lstColorPalettesXML);
            importDefaultTemplates(sController.ReactionMatrix, lstReactionMatrixXML);
            importDefaultTemplates(sController.Symbols, lstSymbolsXML);
            importDefaultTemplates(sController.Reports, lstReportsXML);
        }
        #endregion


        #region Template Import Export Delete

        /// <summary>
        /// Imports the wizard Templates, for example, Screens or datatypes
        /// </summary>
        /// <param name="FileDialogFilter"></param>
        /// <param name="TemplateName"></param>
        /// <param name="CurrentListbox"></param>
        /// <returns></returns>
        private bool importTemplates(string FileDialogFilter, string TemplateName, ListBox CurrentListbox)
        {
            // The target is the PharmaWizard template folder under the project directory. The copy
            // fails if that folder does not exist, and a copy that fails after the retries is
            // shown as an error.
            string sourcePath = myZenWork.Application.get_zenOnPath(tpZenPathType.zenProjectDir) +
                "Templates" + "\\" + "PharmaWizard" + "\\" + TemplateName;

            // Multiselect lets the user pick several templates in one go. RestoreDirectory puts
            // the process's current directory back after the dialog closes.
            OpenFileDialog theDialog = new OpenFileDialog();

            theDialog.InitialDirectory = "C:\\";
            theDialog.AddExtension = true;
            theDialog.DefaultExt = "xml";
            theDialog.Filter = FileDialogFilter;
            theDialog.FilterIndex = 1;
            theDialog.RestoreDirectory = true;
            theDialog.Multiselect = true;
            theDialog.Title = "Import template";

            string selectedTemplate = string.Empty;

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // OpenFile opens only the first selected file, and that stream is closed at
                    // once. The loop below works from FileNames.
                    Stream firstFile = theDialog.OpenFile();
                    // OpenFile opens only the first selected file. If it cannot be opened, it
                    // throws into the catch below, and nothing is copied.
                    if (firstFile != null)
                    {
                        firstFile.Close();
                        string[] selectedFiles = theDialog.FileNames;

                        for (int i = 0; i < selectedFiles.Length; i++)
                        {
                            // The list entry is the name without its extension, while the target
                            // file keeps the extension. For example, "C:\\in\\Main.xml" gives the
                            // entry "Main" and the target file "Main.xml".
                            selectedTemplate = System.IO.Path.GetFileNameWithoutExtension(selectedFiles[i]);

                            string selectedTemplateFile = System.IO.Path.GetFileName(selectedFiles[i]);

                            string targetPath = (sourcePath + "\\" + selectedTemplateFile);
                            if (File.Exists(targetPath))
                            {
                                DialogResult result = MessageBox.Show(selectedTemplateFile + " already exists. Do you want to replace it?",
                                    "Confirm import", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                                // Answering No returns false at once. Files earlier in the
                                // selection are already copied and listed, and later ones are
                                // skipped.
                                if (result == DialogResult.No)
                                    return false;
                            }

                            bool copysuccessful = false;
                            int trys = 0;

                            // The copy is tried up to 8 times, with waits of 1000, 1001 and so on
                            // up to 1007 ms between tries. The last failure is thrown on to the
                            // error message below, and the entry is not listed.
                            while (!copysuccessful)
                            {
                                try
                                {
                                    File.Copy(selectedFiles[i], targetPath, true);
                                    copysuccessful = true;
                                    Debug.Print("Directory.Delete successful");
                                }
                                catch (Exception e)
                                {
                                    Debug.Print("Directory.Delete not possible" + e.Message + " " + selectedFiles + " " + targetPath);
                                    Thread.Sleep(1000 + trys);

                                    if (trys > 6)
                                    {
                                        Debug.Print("Timeout Directory.Delete" + e.Message);
                                        // A bare throw keeps the original exception and stack. It
                                        // reaches the outer catch, which shows the message and
                                        // returns false. Files copied for earlier selections stay
                                        // in place.
                                        throw;
                                    }
                                    else
                                        copysuccessful = false;

                                    trys++;
                                }
                            }

                            // The items are strings, so Equals compares by value. Replacing an
                            // existing file therefore keeps a single list entry instead of adding
                            // a second one.
                            bool isEntryAvailable = false;
                            for (int j = 0; j < CurrentListbox.Items.Count; j++)
                            {
                                if (CurrentListbox.Items[j].Equals(selectedTemplate))
                                    isEntryAvailable = true;
                            }

                            if (isEntryAvailable == false)
                                CurrentListbox.Items.Add(selectedTemplate);
                        }

                    }

                    // True is also returned when OpenFile gave null and nothing was copied.
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error: Could not read file from disk. Original error: " + ex.Message);
                    return false;
                }
            }
            else
            {
                // Cancelling the dialog returns false without touching any files.
                return false;
            }
        }

        /// <summary>
        /// Imports the default wizard Template for the Viewer, 
        /// is the wizard start, the user will see the default screens 
        /// </summary>
        /// <param name="TemplateName"></param>
        /// <param name="CurrentListbox"></param>
        /// <returns></returns>
        private bool importDefaultTemplates(string TemplateName, ListBox CurrentListbox)
        {
            // Every file in the template folder is copied into the same-named subfolder of the
            // controller's working folder, overwriting existing copies. Each file is listed
            // without its extension. For example, "Main.xml" becomes a working-folder copy and the
            // entry "Main".
            try
            {
                string sourcePath = myZenWork.Application.get_zenOnPath(tpZenPathType.zenProjectDir) +
                      "Templates" + "\\" + "PharmaWizard" + "\\" + TemplateName;
                string currentFolder = sController.GetWorkingFolder() + "\\" + TemplateName;

                // Only the working subfolder is checked here. A missing template folder makes
                // GetFiles throw, and the catch turns that into false. If a copy fails partway,
                // the files and entries already added stay.
                if (Directory.Exists(currentFolder))
                {
                    string[] sourceFiles = Directory.GetFiles(sourcePath);
                    foreach (string file in sourceFiles)
                    {
                        string Filename = System.IO.Path.GetFileName(file);
                        File.Copy(file, currentFolder + "\\" + Filename, true);
                        // Entries are appended with no duplicate check, so the caller clears the
                        // list first.
                        CurrentListbox.Items.Add(Path.GetFileNameWithoutExtension(Filename));
                    }
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                Debug.Print("ERROR Form importDefaultTemplates: " + e.Message + " " + e.Source);
                return false;
            }
        }

        /// <summary>
        /// Exports an wizard Template
        /// </summary>
        /// <param name="CurrentListbox"></param>
        /// <param name="TemplateName"></param>
        /// <param name="fileExtention"></param>
        /// <returns></returns>
        private bool exportTemplates(ListBox CurrentListbox, string TemplateName, string fileExtention)
        {

            // The entry name plus fileExtention rebuilds the file name, and fileExtention must
            // include the dot. For example, entry "Main" with ".xml" copies
            // <working>\\<TemplateName>\\Main.xml to <chosen folder>\\Main.xml, overwriting any
            // file there.
            if (CurrentListbox.SelectedIndex >= 0)
            {
                string selectedFile = CurrentListbox.Items[CurrentListbox.SelectedIndex].ToString();

                string sourcePath = sController.GetWorkingFolder() +
                    "\\" + TemplateName + "\\" + selectedFile + fileExtention;

                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

                DialogResult result = folderBrowserDialog1.ShowDialog();

                if (result == DialogResult.OK)
                {
                    string targetPath = folderBrowserDialog1.SelectedPath +
                        "\\" + selectedFile + fileExtention;

                    try
                    {
                        File.Copy(sourcePath, targetPath, true);
                    }
                    catch (Exception ex)
                    {
                        // A failed copy only shows a message. The method still returns true, as it
                        // does when the folder dialog is cancelled, so true means only that an
                        // item was selected.
                        MessageBox.Show("ERROR : " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a item in the Listbox", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds an item from available Template List to the project Template list
        /// </summary>
        /// <param name="ListBoxXML"></param>
        /// <param name="ListBoxProject"></param>
        /// <returns></returns>
        private bool addTemplateToProjectList(ListBox ListBoxXML, ListBox ListBoxProject)
        {
            // The comparison uses ToString and is exact and case-sensitive. A duplicate returns
            // false without any message. Only the list box changes here; the controller picks the
            // entry up on the next updatesControllerFromTabProberties.
            if (ListBoxXML.SelectedIndex >= 0)
            {
                // Check whether template is already part of the project
                for (int i = 0; i < ListBoxProject.Items.Count; i++)
                {
                    if (ListBoxProject.Items[i].ToString().Equals(ListBoxXML.Items[ListBoxXML.SelectedIndex].ToString()))
                        return false;
                }

                // add selected template to the project list
                ListBoxProject.Items.Add(ListBoxXML.Items[ListBoxXML.SelectedIndex].ToString());
                return true;
            }
            else
            {
                MessageBox.Show("Please select a item in the Listbox", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Deletes an Template out of the project Template list
        /// </summary>
        /// <param name="ListBoxProject"></param>
        /// <param name="defaultTemplate"></param>
        /// <param name="isDefaultTemplate"></param>
        /// <returns></returns>
        private bool deleteSelectetItemFromList(ListBox ListBoxProject, string defaultTemplate, bool isDefaultTemplate)
        {
            // Answering No still returns true. Only a missing selection or a false result from
            // deleteTemplates gives false. The same list box is passed as the one to remove the
            // entry from.
            if (ListBoxProject.SelectedIndex >= 0)
            {
                DialogResult result = MessageBox.Show("Are you sure that you would like delete this template?",
                    "Delete template", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (!deleteTemplates(ListBoxProject.Items[ListBoxProject.SelectedIndex].ToString(),
                         defaultTemplate, ListBoxProject, isDefaultTemplate))
                        return false;
                }
            }
            else
            {
                MessageBox.Show("Please select a item in the Listbox", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes a template
        /// </summary>
        /// <param name="TemplateName"></param>
        /// <param name="defaultTemplate"></param>
        /// <param name="CurrentXMLListbox"></param>
        /// <param name="isDeleteDefaultTemplate"></param>
        /// <returns></returns>
        private bool deleteTemplates(string TemplateName, string defaultTemplate, ListBox CurrentXMLListbox, bool isDeleteDefaultTemplate)
        {
            string sourcePath = myZenWork.Application.get_zenOnPath(tpZenPathType.zenProjectDir) +
                  "\\" + "Templates" + "\\" + "PharmaWizard" + "\\" + defaultTemplate;

            // Both the template folder and the working subfolder must exist, or false is returned
            // and nothing is deleted.
            if (!Directory.Exists(sourcePath))
                return false;

            string currentFolder = sController.GetWorkingFolder() + "\\" + defaultTemplate;

            if (Directory.Exists(currentFolder))
            {
                // The loop walks the template folder, not the working folder, so a file that
                // exists only in the working folder is never deleted here. The match is on the
                // name without extension: for "Main", both "Main.xml" and "Main.bak" are deleted.
                string[] sourceFiles = Directory.GetFiles(sourcePath);
                foreach (string file in sourceFiles)
                {
                    string Filename = System.IO.Path.GetFileName(file);
                    string currentTemplate = System.IO.Path.GetFileNameWithoutExtension(file);

                    if (File.Exists(currentFolder + "\\" + Filename) && currentTemplate == TemplateName)
                    {
                        // File.Delete does not throw for a missing file, but other delete errors
                        // are not caught here and pass to the caller.
                        File.Delete(currentFolder + "\\" + Filename);

                        // as example @ Screens: if you delete the project Screen template you should also delete the default Screen template,
                        // because the user will be able to see the deleted Template again in the default Screen Template List
                        if (isDeleteDefaultTemplate)
                            File.Delete(sourcePath + "\\" + Filename);

                        // delete Entry out of XML List
                        int indexOfRemoveItem = CurrentXMLListbox.FindStringExact(Path.GetFileNameWithoutExtension(file));
                        if (indexOfRemoveItem >= 0)
                        {
                            CurrentXMLListbox.Items.RemoveAt(indexOfRemoveItem);
                            CurrentXMLListbox.Update();
                        }

                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        #endregion

        #region helper function ListBox

        /// <summary>
        /// Adds all Templates from the ListBox to the wizard Templates Collection
        /// </summary>
        /// <param name="Templates"></param>
        /// <param name="ListBoxToFill"></param>
        private void addCollectionToListBox(string Templates, ListBox ListBoxToFill)
        {
            // Each list box item is passed with its template kind to AddXMLToProjectCollection.
            // The Count check only skips a loop that would do nothing anyway.
            if (ListBoxToFill.Items.Count > 0)
            {
                for (int i = 0; i < ListBoxToFill.Items.Count; i++)
                    sController.AddXMLToProjectCollection(Templates, ListBoxToFill.Items[i].ToString());
            }
        }

        /// <summary>
        /// updates ListBox Templates
        /// </summary>
        /// <param name="Templates"></param>
        /// <param name="ListBoxToUpdate"></param>
        private void updateXMLListBox(string Templates, ListBox ListBoxToUpdate)
        {
            // A null result leaves the list box empty after the Clear.
            List<string> tmpTemplateList = sController.Tab_Templates.GetTemplateCollectionFromCompletCollection(Templates);
            ListBoxToUpdate.Items.Clear();

            if (tmpTemplateList != null)
            {
                foreach (string item in tmpTemplateList)
                {
                    ListBoxToUpdate.Items.Add(item);
                }
            }
        }

        #endregion

        #region helper function TabProberties

        /// <summary>
        /// If the user changes the User Levels names in the Tab Properties 
        /// we need also refresh the names in the User group Levels Datagriedview!
        /// </summary>
        private void refreshGroupLevelsNames()
        {
            // The final row of the grid is left untouched. A null level cell converts to 0.
            // TryGetValue sets LevelName to null for a level missing from the controller, which
            // blanks that name cell. Names come from the controller, so grid edits show only after
            // they have been saved into it.
            for (int i = 0; i < this.dgvGroupLevels.Rows.Count-1; i++)
            {
                int currentLevel = Convert.ToInt32(this.dgvGroupLevels.Rows[i].Cells[0].Value);
                string LevelName = string.Empty;
                sController.Tab_UserAdministration.UserLevelList.TryGetValue(currentLevel, out LevelName);
                dgvGroupLevels.Rows[i].Cells[1].Value = LevelName;
            }
        }

        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// components holds the designer-created components and is disposed only on an explicit
			// Dispose. A finalizer call (disposing false) goes straight to the base class.
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
    }
}
