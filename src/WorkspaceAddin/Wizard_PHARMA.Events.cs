using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing.Imaging;
using System.Net.NetworkInformation;

using zenOn;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;

namespace WorkspaceAddin
{
    public partial class Wizard_PHARMA : Form
    {
        #region Buttons

        /// <summary>
        /// Button to delete selected xml from ListBox lstSymbolsXML
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSysmbolsXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstSymbolsXML, sController.Symbols, true);
            Cursor.Current = Cursors.Default;
        }//btnDeleteSysmbolsXML_Click

        /// <summary>
        /// Button to delete selected xml from ListBox lstReportsProject
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteReportsProject_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstReportsProject, sController.Reports, false);
            Cursor.Current = Cursors.Default;
        }//btnDeleteReportsProject_Click

        /// <summary>
        /// Button to delete selected xml from ListBox lstReportsXML
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteReportsXML_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            deleteSelectetItemFromList(lstReportsXML, sController.Reports, true);
            Cursor.Current = Cursors.Default;
        }//btnDeleteReportsXML_Click

       

        /// <summary>
        /// Button: Remove Alarm Group from lstAlarmGroups
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlarmGroupRemove_Click(object sender, EventArgs e)
        {
            if (lstAlarmGroups.SelectedIndex >= 0)
            {
                lstAlarmGroups.Items.Remove(lstAlarmGroups.SelectedItem);
            }

        }//End button remove Alarm group


        /// <summary>
        /// Button: Add new Alarm group to lstAlarmGroups
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlarmGroupsAdd_Click(object sender, EventArgs e)
        {
            if (!txtAlarmGroupName.Text.Equals(""))
            {
                String newAlarmGroup = txtAlarmGroupName.Text;
                int foundName = lstAlarmGroups.FindStringExact(newAlarmGroup);
                // FindStringExact returns the index of the match, 0 for the first item, and -1
                // for no match.
                if (foundName >= 0)
                {
                    MessageBox.Show("Alarm group with the name " + newAlarmGroup + " already exist. Please enter another name!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtAlarmGroupName.Text = string.Empty;
                }
                else
                {
                    lstAlarmGroups.Items.Add(newAlarmGroup);
                    this.txtAlarmGroupName.Text = string.Empty;
                    return;
                }

            }
            else
            {
                MessageBox.Show("Please enter a name for the new alarm group!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }//End if
        }//End button add Alarm group


        /// <summary>
        /// Button: Remove Alarm Group class from lstAlarmClasses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlarmClassesRemove_Click(object sender, EventArgs e)
        {
            if (lstAlarmClasses.SelectedIndex >= 0)
            {
                lstAlarmClasses.Items.Remove(lstAlarmClasses.SelectedItem);
            }

        }//End button remove Alarm class


        /// <summary>
        /// Button: Add new Alarm group class to lstAlarmClasses
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlarmClassesAdd_Click(object sender, EventArgs e)
        {
            if (!txtAlarmClassName.Text.Equals(""))
            {
                String newAlarmClass = txtAlarmClassName.Text;
                int foundName = lstAlarmClasses.FindStringExact(newAlarmClass);
                if (foundName >= 0)
                {
                    MessageBox.Show("Alarm group with the name " + newAlarmClass + " already exist. Please enter another name!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtAlarmClassName.Text = string.Empty;
                }
                else
                {
                    lstAlarmClasses.Items.Add(newAlarmClass);
                    this.txtAlarmClassName.Text = string.Empty;
                    return;
                }

            }
            else
            {
                MessageBox.Show("Please enter a name for the new alarm class!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }//End if
        }//End button add Alarm class

        //Button delete User group/level list
        private void btnDeleteUserGroups_Click(object sender, EventArgs e)
        {

            System.Windows.Forms.DataGridViewSelectedCellCollection cellsgroups = dgvUserGroups.SelectedCells;
            if (cellsgroups.Count == 1 && cellsgroups[0].Value != null)
            {
                // Removes the group by the text of the selected cell, so only a click on the name
                // column drops the matching entry from loadedusergroups; the row goes from the
                // grid in any case.
                loadedusergroups.Remove(cellsgroups[0].Value.ToString());
                dgvUserGroups.Rows.Remove(dgvUserGroups.Rows[cellsgroups[0].RowIndex]);
            }

        }//End buttonClick
        //Button delete User groups level
        private void btnDeleteUserGroupsLevel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DataGridViewSelectedCellCollection cellsgroups = dgvUserGroups.SelectedCells;
            System.Windows.Forms.DataGridViewSelectedCellCollection cellslevels = dgvGroupLevels.SelectedCells;
            if (cellsgroups.Count == 1 && cellslevels.Count == 1 && cellslevels[0].Value != null)
            {
                // Level 0 is the level every new group starts with (see
                // dgvUserGroups_UserAddedRow), so it is kept and only higher levels can be
                // removed.
                if (cellslevels[0].Value.ToString().Equals("0"))
                {
                    System.Windows.Forms.MessageBox.Show("It is not allowed to delete the Level 0", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                else
                {
                    int[] lvlold = null;
                    List<int> lvl = new List<int>();
                    // lvlold stays null when the selected group has no entry in loadedusergroups;
                    // then only the grid row goes, and no entry is made.
                    loadedusergroups.TryGetValue(cellsgroups[0].Value.ToString(), out lvlold);
                    for (int i = 0; lvlold != null && i < lvlold.Length; i++)
                    {

                        // Every stored level that equals the selected one is dropped, so a
                        // duplicate value would vanish in one step.
                        if (lvlold[i] != System.Convert.ToInt32(dgvGroupLevels.Rows[cellslevels[0].RowIndex].Cells[0].Value))
                        {
                            lvl.Add(lvlold[i]);
                        }
                    }
                    dgvGroupLevels.Rows.Remove(dgvGroupLevels.Rows[cellslevels[0].RowIndex]);
                    // The dictionary entry is replaced, not edited in place, because the stored
                    // int[] has a fixed length.
                    loadedusergroups.Remove(cellsgroups[0].Value.ToString());
                    if (lvlold != null)
                        loadedusergroups.Add(cellsgroups[0].Value.ToString(), lvl.ToArray());
                }


            }
        }//End buttonClick


        /// <summary>
        /// Button: Load an XML File
        /// </summary>
        private void btnLoadFromConfigurationFile_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Both a list entry and a working folder are needed because the profile is read
                // from ConfigurationDirectory plus ConfigurationFileName.
                if (lstCofFiles.SelectedIndex >= 0 && !lblSelectedWorkingFolder.Text.Equals(""))
                {
                    sController.Tab_GeneralSettings.ConfigurationDirectory = lblSelectedWorkingFolder.Text;
                    // The file name is taken from the label, which
                    // lstCofFiles_SelectedValueChanged keeps in step with the list selection.
                    sController.Tab_GeneralSettings.ConfigurationFileName = lblLoadedFileInformation.Text;
                    if (sController.GetProfilFromCorrectProfil(true))
                    {
                        updateTabProbertiesFromLoadedProfil();
                        lblProjectLoaded.Text = labelTextNotSelected;
                    }
                }
                else
                {
                    MessageBox.Show("No configuration file or working folder selected.\r\nPlease select a configuration file and a working folder.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                // Failures are written to the debug output and shown; the cursor is still reset
                // below.
                Debug.Print("ERROR btnLoadFromConfigurationFile_Click:" + ex.Message + " " + ex.Source);
                MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Event Listener

        private void lstCofFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstCofFiles.SelectedIndex != -1)
            {
                lblLoadedFileInformation.Text = lstCofFiles.Items[lstCofFiles.SelectedIndex].ToString();
                txtConfigFileName.Text = lblLoadedFileInformation.Text;
                lblProjectLoaded.Text = labelTextNotSelected;
                // Directory and file name are both set before GetProfilFromCorrectProfil, which
                // reads them.
                sController.Tab_GeneralSettings.ConfigurationDirectory = lblSelectedWorkingFolder.Text;
                sController.Tab_GeneralSettings.ConfigurationFileName = lblLoadedFileInformation.Text;
                if (sController.GetProfilFromCorrectProfil(true))
                {
                    updateTabProbertiesFromLoadedProfil();
                    lblProjectLoaded.Text = labelTextNotSelected;
                }
            }
        }//lstCofFiles_MouseDoubleClick

        private void lstScreensXML_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstScreensXML.SelectedIndex != -1)
            {
                addTemplateToProjectList(lstScreensXML, lstScreensProject);
            }
            Cursor.Current = Cursors.Default;
        }//lstScreensXML_MouseDoubleClick

        private void lstDatatypesXML_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstDatatypesXML.SelectedIndex != -1)
            {
                addTemplateToProjectList(lstDatatypesXML, lstDatatypesProject);
            }
            Cursor.Current = Cursors.Default;
        }//lstDatatypesXML_MouseDoubleClick

        private void lstColorPalettesXML_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstColorPalettesXML.SelectedIndex != -1)
            {
                addTemplateToProjectList(lstColorPalettesXML, lstColorPalettesProject);
            }
            Cursor.Current = Cursors.Default;
        }//lstColorPalettesXML_MouseDoubleClick
        
        private void lstReactionMatrixXML_MouseDoubleClick(object sender, MouseEventArgs e)
        {
             Cursor.Current = Cursors.WaitCursor;
            if (lstReactionMatrixXML.SelectedIndex != -1)
            {
                addTemplateToProjectList(lstReactionMatrixXML, lstReactionMatrixProject);
            }
            Cursor.Current = Cursors.Default;
        }//lstReactionMatrixXML_MouseDoubleClick

        private void lstSymbolsXML_MouseDoubleClick(object sender, MouseEventArgs e)
        {
             Cursor.Current = Cursors.WaitCursor;
            if (lstSymbolsXML.SelectedIndex != -1)
            {
                addTemplateToProjectList(lstSymbolsXML, lstSymbolsProject);
            }
            Cursor.Current = Cursors.Default;
        }//lstSymbolsXML_MouseDoubleClick

        private void lstReportsXML_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstReportsXML.SelectedIndex != -1)
            {
                addTemplateToProjectList(lstReportsXML, lstReportsProject);
            }
            Cursor.Current = Cursors.Default;
        }//lstReportsXML_MouseDoubleClick

        /// <summary>
        /// actions on load wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Wizard_PHARMA_Load(object sender, EventArgs e)
        {
            //[07.02.12] start part
            string shortName = "zenon";
            // Names shorter than 5 characters keep the default "zenon", so they show the standard
            // logo rather than the OEM logo.
            if (myZenWork.Application.Name.Length >= 5)
            {
                shortName = myZenWork.Application.Name.Substring(0, 5);
            }
            if (shortName == "zenon")
            {
                //Zenon logo visible
                this.picZenon.Visible = true;
                this.picOEM.Visible = false;
            }
            else
            {
                //OEM logo visible
                this.picZenon.Visible = false;
                this.picOEM.Visible = true;
            }
            //[07.02.12] end part

            sController = new SettingsManager(myZenWork);

            
            if (!sController.Tab_GeneralSettings.ConfigurationDirectory.Equals(""))
            {
                //get path from addin settings file and create working folder
                lblSelectedWorkingFolder.Text = sController.Tab_GeneralSettings.ConfigurationDirectory;
                // The working folder is created before its files are listed, so GetFiles below
                // gets a directory that exists.
                sController.CreateWorkingFolder();
                //List available xml in lstCofFiles
                if (!lblSelectedWorkingFolder.Text.Equals(""))
                {
                    // Each match becomes a list entry with the extension removed, e.g. "base" +
                    // zipSpezFileType is shown as "base". Replace removes every copy of the
                    // extension string, not only the one at the end.
                    string[] fileEntries = Directory.GetFiles(lblSelectedWorkingFolder.Text, "*" + zipSpezFileType);
                    foreach (string sFileName in fileEntries)
                    {
                        string labelItem;
                        labelItem = Path.GetFileName(sFileName).Replace(zipSpezFileType, "");
                        lstCofFiles.Items.Add(labelItem);
                    }
                }
            } //end if

            // Without an open project there is nothing to read from or save to, so both buttons
            // are turned off.
            if (isNoActiveProject)
            {
                this.btnFromProject.Enabled = false;
                this.btnSaveConfigInCurrentProject.Enabled = false;
                
            }



            //prepare tab properties box
            lblMessage.Text = "";
            // Each combo box starts on its first entry so that a value can be read before the user
            // changes anything.
            cboNetworkType.SelectedIndex = 0;
            cboCelOnlyStack.SelectedIndex = 0;
            cboHistoryofChangesDetailingLevel.SelectedIndex = 0;
            cboRecipeChangeToCEL.SelectedIndex = 0;
            cboRecipeWriteToCEL.SelectedIndex = 0;
            cboADAM.SelectedIndex = 0;
            cboDisabledButtonStyle.SelectedIndex = 0;

            //disable properties
            chkNetworkActive.Checked = false;
            chkNetworkAuthorization.Checked = false;
            chkHistoryOfChanges.Checked = false;
            chkAutoLogout.Checked = false;
            chkTempLogin.Checked = true;
            chkDeletingUsers.Checked = true;

            //set default values
            txtLogOutTime.Text = "5";
            txtServerName.Text = "<no computer>";
            txtStandbyName.Text = "<no computer>";

            //if in project exist no templates, gui components disable
            if (!importDefaultTemplates(sController.Screens, lstScreensXML))//if no screens exist in the project, method returns false.
            {
                //disable component
                btnScreenImport.Enabled = false;
                btnScreenExport.Enabled = false;
                btnImportDatatypes.Enabled = false;
                btnExportDatatypes.Enabled = false;
                btnReactionMatrixImport.Enabled = false;
                btnReactionMatrixExport.Enabled = false;
                btnSymbolsImport.Enabled = false;
                btnSymbolsExport.Enabled = false;
                btnReportsImport.Enabled = false;
                btnReportExport.Enabled = false;
                btnColorPalettesExport.Enabled = false;
                btnColorPalettesImport.Enabled = false;
            }
            else
            {
                importDefaultTemplates(sController.DataTypes, lstDatatypesXML);
                importDefaultTemplates(sController.ColorPalettes, lstColorPalettesXML);
                importDefaultTemplates(sController.ReactionMatrix, lstReactionMatrixXML);
                importDefaultTemplates(sController.Symbols, lstSymbolsXML);
                importDefaultTemplates(sController.Reports, lstReportsXML);
            }

            // 128 rows for levels 0 to 127, the same range dgvGroupLevels_CellEndEdit accepts.
            for (int i = 0; i < 128; i++)
            {
                this.dgvUserLevelList.Rows.Add();
                this.dgvUserLevelList.Rows[i].Cells[0].Value = i;
                this.dgvUserLevelList.Rows[i].Cells[1].Value = i.ToString();
            }
        }//Wizard_PHARMA_Load

        /// <summary>
        /// event for refreshing tabmenu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMenu_Selecting(Object sender, TabControlCancelEventArgs e)
        {
            // The buttons are set for the tab being opened. SelectedIndex is not used: it holds
            // the tab being left on .NET Framework and the tab being opened on Mono.
            int selection = e.TabPageIndex;
            int lastindex = tabMenu.TabPages.Count - 1;
            if (selection == 0)
            {
                btnNext.Visible = true;
                btnBack.Visible = false;
                btnFinish.Enabled = false;
            }
            else if (selection == lastindex)
            {
                btnNext.Visible = false;
                btnBack.Visible = true;
                btnFinish.Enabled = true;
                // The result only ends the handler early; the switch goes ahead either way because
                // e.Cancel is never set.
                if (updatesControllerFromTabProberties())
                    return;
            }
            else
            {
                btnNext.Visible = true;
                btnBack.Visible = true;
                btnFinish.Enabled = false;
                updatesControllerFromTabProberties();
            }
        }//tabMenu_Selecting

        /// <summary>
        /// close Wizard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Wizard_PHARMA_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The folder path is stored before the working folder is deleted, so the settings keep
            // the last chosen directory.
            sController.Tab_GeneralSettings.ConfigurationDirectory = lblSelectedWorkingFolder.Text;

            sController.DeleteWorkingFolder();
            // Collect, wait for finalizers, collect again: objects whose finalizers release other
            // objects are freed in the second pass.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }//Wizard_PHARMA_FormClosed

        /// <summary>
        /// update gui form network properties
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNetworkActive_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNetworkActive.Checked)
            {
                txtServerName.Enabled = true;
                txtStandbyName.Enabled = true;
                cboNetworkType.Enabled = true;
                chkNetworkAuthorization.Enabled = true;
                // The timeouts are enabled with the network even if authorization is off, until
                // chkNetworkAuthorization_CheckedChanged fires again.
                txtRequestTimeout.Enabled = true;
                txtAcknowTimeout.Enabled = true;
            }
            else
            {
                txtServerName.Enabled = false;
                txtStandbyName.Enabled = false;
                cboNetworkType.Enabled = false;
                chkNetworkAuthorization.Enabled = false;
                txtRequestTimeout.Enabled = false;
                txtAcknowTimeout.Enabled = false;
            }
        }//chkNetworkActive_CheckedChanged

        /// <summary>
        /// update gui form network authorization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNetworkAuthorization_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNetworkAuthorization.Checked)
            {
                txtRequestTimeout.Enabled = true;
                txtAcknowTimeout.Enabled = true;
            }
            else
            {
                txtRequestTimeout.Enabled = false;
                txtAcknowTimeout.Enabled = false;
            }
        }//chkNetworkAuthorization_CheckedChanged

        /// <summary>
        /// update gui form history of changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkHistoryOfChanges_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHistoryOfChanges.Checked)
            {
                cboHistoryofChangesDetailingLevel.Enabled = true;
            }
            else
            {
                cboHistoryofChangesDetailingLevel.Enabled = false;
            }
        }//chkHistoryOfChanges_CheckedChanged

        /// <summary>
        /// update gui form CEL-Admin-Client
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCELAdminActive_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCELAdminActive.Checked)
            {
                chkCELSpontan.Enabled = true;
                chkCELSysMsgPrint.Enabled = true;
                chkCELPokeAck.Enabled = true;
                cboRecipeChangeToCEL.Enabled = true;
                cboRecipeWriteToCEL.Enabled = true;
                txtCelMemCount.Enabled = true;
                cboCelOnlyStack.Enabled = true;
                chkSaveCelStack.Enabled = true;
            }
            else
            {
                chkCELSpontan.Enabled = false;
                chkCELSysMsgPrint.Enabled = false;
                chkCELPokeAck.Enabled = false;
                cboRecipeChangeToCEL.Enabled = false;
                cboRecipeWriteToCEL.Enabled = false;
                txtCelMemCount.Enabled = false;
                cboCelOnlyStack.Enabled = false;
                chkSaveCelStack.Enabled = false;
            }
        }//chkCELAdminActive_CheckedChanged

        /// <summary>
        /// update gui form button disabling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkTempLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTempLogin.Checked)
            {
                // The disabled-button style only applies when temporary login is off.
                cboDisabledButtonStyle.Enabled = false;
            }
            else
            {
                cboDisabledButtonStyle.Enabled = true;
            }
        }//chkTempLogin_CheckedChanged

        /*----> important methods <----*/
        //synchronize fields - NEW!

        /// <summary>
        /// synchronize fields - TextBox.Text (Author) on first tab -All Tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAuthorSettings_TextChanged(object sender, EventArgs e)
        {
            txtAuthorFinish.Text = txtAuthorSettings.Text;
        }// Autor TextBox.textchange

        /// <summary>
        /// synchronize fields - TextBox.Text (CompanyName) on first tab -All Tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCompanyNameSettings_TextChanged(object sender, EventArgs e)
        {
            txtCompanyNameFinish.Text = txtCompanyNameSettings.Text;
        }// CompanyName TextBox.textchange

        /// <summary>
        /// synchronize fields - TextBox.Text (Comments) on first tab -All Tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCommentsSettings_TextChanged(object sender, EventArgs e)
        {
            txtCommentsFinish.Text = txtCommentsSettings.Text;
        }// Comments TextBox.textchange

        /// <summary>
        /// synchronize fields - TextBox.Text (Manager) on first tab -All Tabs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMangerSettings_TextChanged(object sender, EventArgs e)
        {
            txtManagerFnish.Text = txtMangerSettings.Text;
        }// Manager TextBox.textchange

        /// <summary>
        /// update gui form GAMP for ADAM/Active Directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboADAM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the third entry (index 2) needs the directory server address and its user and
            // password.
            if (cboADAM.SelectedIndex == 2)
            {
                txtADAM.Enabled = true;
                txtADAMPwd.Enabled = true;
                txtADAMUser.Enabled = true;
            }
            else
            {
                txtADAM.Enabled = false;
                txtADAMPwd.Enabled = false;
                txtADAMUser.Enabled = false;
            }
        }//cboADAM_SelectedIndexChanged

        /// <summary>
        /// update label on tab "Start" - from cof-files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCofFiles_SelectedValueChanged(object sender, EventArgs e)
        {
            if (lstCofFiles.SelectedIndex >= 0)
            {
                lblLoadedFileInformation.Text = lstCofFiles.Items[lstCofFiles.SelectedIndex].ToString();
            }
        }//lstCofFiles_SelectedValueChanged
        
        /// <summary>
        /// Refresh tab menu after window size changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Wizard_PHARMA_SizeChanged(object sender, EventArgs e)
        {
            tabMenu.Refresh();

        }//Wizard_PHARMA_SizeChanged

        /// <summary>
        /// Restrict input to digits and control characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxGeneral_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass so that Backspace and paste shortcuts still work; text
            // pasted by other means is not checked here.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }//txtBoxGeneral_KeyPress

        /// <summary>
        /// Restrict minimum password length to values from 0 to 20
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMinPwLength_Leave(object sender, EventArgs e)
        {
            int number;
            // Text that does not parse is left as it is; only numbers outside the range are
            // clamped, e.g. 25 becomes "20" and -3 becomes "0".
            if (!int.TryParse(this.txtMinPwLength.Text, out number))
            {
                return;
            }
            if (number < 0)
            {
                this.txtMinPwLength.Text = "0";
            }
            if (number > 20)
            {
                this.txtMinPwLength.Text = "20";
            }
        }//End function txtMinPwLength_Leave

        /// <summary>
        /// Add new group to list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAlarmGroupName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!txtAlarmGroupName.Text.Equals(""))
                {
                    String newAlarmGroup = txtAlarmGroupName.Text;
                    int foundName = lstAlarmGroups.FindStringExact(newAlarmGroup);
                    // Same duplicate test as the Add button.
                    if (foundName >= 0)
                    {
                        MessageBox.Show("Alarm group with the name " + newAlarmGroup + " already exist. Please enter another name!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtAlarmGroupName.Text = string.Empty;
                    }
                    else
                    {
                        lstAlarmGroups.Items.Add(newAlarmGroup);
                        this.txtAlarmGroupName.Text = string.Empty;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please enter a name for the new alarm group!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }//End if
            }
        }//End function

        /// <summary>
        /// Add new class to list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAlarmClassName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!txtAlarmClassName.Text.Equals(""))
                {
                    String newAlarmClass = txtAlarmClassName.Text;
                    int foundName = lstAlarmClasses.FindStringExact(newAlarmClass);
                    if (foundName >= 0)
                    {
                        MessageBox.Show("Alarm class with the name " + newAlarmClass + " already exist. Please enter another name!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtAlarmClassName.Text = string.Empty;
                    }
                    else
                    {
                        lstAlarmClasses.Items.Add(newAlarmClass);
                        this.txtAlarmClassName.Text = string.Empty;
                        return;
                    }

                }
                else
                {
                    MessageBox.Show("Please enter a name for the new alarm class!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }//End if
            }
        }//End function

        /// <summary>
        /// Restrict input numbers to values from 127 to 1023
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCELTextLen_Leave(object sender, EventArgs e)
        {
            int number;
            // Text that does not parse is left as it is; e.g. 50 becomes "127" and 2000 becomes
            // "1023".
            if (!int.TryParse(this.txtCELTextLen.Text, out number))
            {
                return;
            }
            if (number < 127)
            {
                this.txtCELTextLen.Text = "127";
            }
            if (number > 1023)
            {
                this.txtCELTextLen.Text = "1023";
            }
        }//End function txtCELTextLen_Leave
        #endregion

        private void dgvUserGroups_UserAddedRow(Object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // A new group starts with one level row holding 0; row adding is blocked until
                // CellEndEdit stores the group, so there is never more than one unsaved group.
                // Mono raises this event as soon as the new row is entered, while e.Row is still
                // the current row; removing it then would fail, and no second row exists yet.
                dgvGroupLevels.Rows.Clear();
                dgvGroupLevels.Rows.Add();
                dgvGroupLevels.Rows[0].Cells[0].Value = 0;
                dgvUserGroups.Tag = "NewRow";
                if (e.Row.Index != dgvUserGroups.CurrentCellAddress.Y)
                    dgvUserGroups.AllowUserToAddRows = false;
            }
            catch { }
        }
        private void dgvUserGroups_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            // The edit is handled once it has ended: Mono raises this event before a new row is
            // committed with the typed value, and keeps row adding on.
            if (sender != null)
            {
                BeginInvoke(new DataGridViewCellEventHandler(dgvUserGroups_CellEndEdit), null, e);
                return;
            }
            try
            {
                Boolean nameexist = false;
                // Count - 1 leaves out the new-row placeholder at the end. Value.Equals compares
                // the stored object with a string, so only string values match.
                for (int i = 0; ((i < dgvUserGroups.Rows.Count - 1)); i = (i + 1))
                {
                    if (dgvUserGroups.Rows[i].Cells[0].Value.Equals(dgvUserGroups.Rows[e.RowIndex].Cells[0].Value.ToString()) && (e.RowIndex != i))
                    {
                        nameexist = true;
                    }
                }
                if (nameexist == true)
                {
                    System.Windows.Forms.MessageBox.Show(("The name " 
                                    + (dgvUserGroups.Rows[e.RowIndex].Cells[0].Value.ToString() + " already exist in the List!\nPlease select a new Name")), 
                                    "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    // The Tag holds the name captured in dgvUserGroups_CellClick; for a new row it
                    // is null, which clears the cell.
                    dgvUserGroups.Rows[e.RowIndex].Cells[0].Value = dgvUserGroups.Rows[e.RowIndex].Cells[0].Tag;
                }
                else if (((((dgvUserGroups.Rows.Count >= 0)
                    && (dgvUserGroups.Rows[e.RowIndex].Cells[0].Tag != null))
                    && (dgvUserGroups.Rows[e.RowIndex].Cells[0].Value.ToString().Equals(dgvUserGroups.Rows[e.RowIndex].Cells[0].Tag.ToString())) == false)
                    && (nameexist == false)))
                {
                    // A rename moves the level array to the new key; the old and new names differ,
                    // as checked above.
                    String usergroupnameold = dgvUserGroups.Rows[e.RowIndex].Cells[0].Tag.ToString();
                    int[] lvl = null;
                    loadedusergroups.TryGetValue(usergroupnameold, out lvl);
                    loadedusergroups.Remove(usergroupnameold);
                    loadedusergroups.Add(dgvUserGroups.Rows[e.RowIndex].Cells[0].Value.ToString(), lvl);
                }
                else if (dgvUserGroups.Tag.ToString().Equals("NewRow"))
                {
                    List<int> lvl = new List<int>();
                    for ( int i = 0; i < dgvGroupLevels.Rows.Count; i++)
                    {
                        if (dgvGroupLevels.Rows[i].Cells[0].Value != null)
                        {
                            lvl.Add(System.Convert.ToInt32(dgvGroupLevels.Rows[i].Cells[0].Value));
                        }
                    }
                    // The name comes from the edited row, the new group.
                    String usergroupname = dgvUserGroups.Rows[e.RowIndex].Cells[0].Value.ToString();
                    // Add throws on a duplicate key; the catch then leaves Tag as "NewRow" and
                    // turns row adding back on.
                    loadedusergroups.Add(usergroupname, lvl.ToArray());
                    refreshGroupLevelsNames();
                    // Under Mono the current row can already be the next new group.
                    dgvUserGroups.Tag = dgvUserGroups.CurrentRow != null && dgvUserGroups.CurrentRow.IsNewRow ? "NewRow" : "";
                    dgvUserGroups.AllowUserToAddRows = true;
                }
            }
            catch { dgvUserGroups.AllowUserToAddRows = true; }

        }
        private void dgvGroupLevels_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            // As for the groups; Mono would also commit a row removed here once more.
            if (sender != null)
            {
                BeginInvoke(new DataGridViewCellEventHandler(dgvGroupLevels_CellEndEdit), null, e);
                return;
            }
            try
            {
                List<int> lvlnew = new List<int>();
                DataGridViewSelectedCellCollection cells = dgvUserGroups.SelectedCells;
                // Levels must be 0 to 127; anything else puts back the value saved in
                // dgvGroupLevels_CellBeginEdit.
                if ((System.Convert.ToInt32(dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value) >= 128)
                            || (System.Convert.ToInt32(dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value) < 0))
                {

                    dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value = intOldLevel;
                }
                else if (((cells.Count == 1) && loadedusergroups.ContainsKey(cells[0].Value.ToString())))
                {
                    int[] lvl = null;
                    loadedusergroups.TryGetValue(cells[0].Value.ToString(), out lvl);
                    // Count - 1 leaves out the new-row placeholder; every other row is gathered
                    // again so the stored array matches the grid.
                    for (int i = 0; i < (dgvGroupLevels.Rows.Count - 1); i++)
                    {

                        // A level already in the grid removes the edited row rather than restoring
                        // it.
                        if (((dgvGroupLevels.Rows[i].Cells[0].Value.ToString() == dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value.ToString())
                                    && (i != e.RowIndex)))
                        {
                            System.Windows.Forms.MessageBox.Show(("The name " 
                                            + (dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value.ToString() + " already exist in the List!\nPlease select a new Name")), 
                                            "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            dgvGroupLevels.Rows.Remove(dgvGroupLevels.Rows[e.RowIndex]);
                            return;
                        }
                        lvlnew.Add(System.Convert.ToInt32(dgvGroupLevels.Rows[i].Cells[0].Value));
                    }
                    loadedusergroups.Remove(cells[0].Value.ToString());
                    // Levels are sorted before storing, so e.g. rows 5, 0, 3 are stored as {0, 3,
                    // 5}.
                    lvlnew.Sort();
                    loadedusergroups.Add(cells[0].Value.ToString(), lvlnew.ToArray());
                    this.refreshGroupLevelsNames();
                }
            }
            catch
            {
                // A parse or lookup failure restores the saved level value.
                dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value = intOldLevel;
            }

        }
        private void dgvGroupLevels_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Saves the value before editing so an invalid entry can be undone; if the cell is
                // empty, the last value is kept.
                intOldLevel = System.Convert.ToInt32((dgvGroupLevels.Rows[e.RowIndex].Cells[0].Value));
            }
            catch { }

        }
        private void dgvUserGroups_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.RowIndex >= 0)
            {
                if (dgvUserGroups.Rows[e.RowIndex].Cells[0] == null)
                {
                    return;
                }
                else if (e.RowIndex >= loadedusergroups.Count)
                {
                    return;
                }
                // The current name goes into Tag so that CellEndEdit can find the old key after a
                // rename.
                dgvUserGroups.Rows[e.RowIndex].Cells[0].Tag = dgvUserGroups.Rows[e.RowIndex].Cells[0].Value;
                dgvGroupLevels.Rows.Clear();
                int[] lvl = null;
                loadedusergroups.TryGetValue(dgvUserGroups.Rows[e.RowIndex].Cells[0].Value.ToString(), out lvl);
                dgvGroupLevels.Rows.Clear();
                if (lvl != null)
                {
                    for (int i = 0; (i < lvl.Length); i++)
                    {
                        dgvGroupLevels.Rows.Add();
                        // Levels are written as strings; the other handlers convert them back with
                        // Convert.ToInt32.
                        dgvGroupLevels.Rows[i].Cells[0].Value = lvl[i].ToString();
                    }
                }
                this.refreshGroupLevelsNames();
            }
        }

    }
}
