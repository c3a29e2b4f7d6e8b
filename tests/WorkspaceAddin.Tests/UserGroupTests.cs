/*
 * Drives the user groups page through adding, renaming, level editing and deleting. Each step
 * checks the visible grids, and the rejections are checked afterwards as the recorded message
 * texts. The second run shows how levels are kept per group name after a rename done without
 * selecting the group first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkspaceAddin.Tests
{
    public class UserGroupTests
    {
        /// <summary>
        /// Joins one column of a grid, leaving out the blank new-entry row.
        /// </summary>
        private static string column(DataGridView grid, int column)
        {
            return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[column].Value));
        }

        [Fact]
        public void J10_GroupsAreAddedRenamedEditedAndDeleted()
        {
            Dialogs dialogs = new Dialogs();
            new Host().Run(w =>
            {
                w.Page("User administration");
                w.Get<DataGridView>("dgvUserLevelList").Rows[5].Cells[1].Value = "Supervisor";
                w.Page("User groups");
                DataGridView groups = w.Get<DataGridView>("dgvUserGroups");
                DataGridView levels = w.Get<DataGridView>("dgvGroupLevels");

                w.Edit("dgvUserGroups", groups.NewRowIndex, 0, "Ops");
                // A new group starts with level 0 already in its level grid.
                Assert.Equal("0", column(levels, 0));
                w.Edit("dgvUserGroups", groups.NewRowIndex, 0, "Admins");
                Assert.Equal("Ops,Admins", column(groups, 0));

                w.ClickCell("dgvUserGroups", 0, 0);
                w.Edit("dgvUserGroups", 0, 0, "Staff");
                w.ClickCell("dgvUserGroups", 1, 0);
                // Renaming the second group to an existing name is refused with a message, and the
                // old name Admins stays.
                w.Edit("dgvUserGroups", 1, 0, "Staff");
                Assert.Equal("Staff,Admins", column(groups, 0));

                w.ClickCell("dgvUserGroups", 0, 0);
                w.Edit("dgvGroupLevels", levels.NewRowIndex, 0, "5");
                // Changing the new level to 200 leaves it at 5, and no message is recorded for
                // this.
                w.Edit("dgvGroupLevels", 1, 0, "200");
                Assert.Equal("0,5", column(levels, 0));
                Assert.Equal("0,Supervisor", column(levels, 1));
                w.ClickCell("dgvUserGroups", 1, 0);
                // Switching away and back shows that level 5 was stored for Staff and is reloaded.
                w.ClickCell("dgvUserGroups", 0, 0);
                Assert.Equal("0,5", column(levels, 0));

                // Changing level 5 to the existing 0 shows the duplicate message and drops that
                // row.
                w.Edit("dgvGroupLevels", 1, 0, "0");
                Assert.Equal("0", column(levels, 0));

                levels.CurrentCell = levels.Rows[0].Cells[0];
                // Level 0 can never be deleted; the attempt only adds the message.
                w.Click("btnDeleteUserGroupsLevel");
                Assert.Equal("0", column(levels, 0));

                w.ClickCell("dgvUserGroups", 1, 0);
                // Row 1 is Admins, so deleting it leaves Staff.
                w.Click("btnDeleteUserGroups");
                Assert.Equal("Staff", column(groups, 0));
            }, dialogs);
            Assert.Equal(new[] {
                "The name Staff already exist in the List!\nPlease select a new Name",
                "The name 0 already exist in the List!\nPlease select a new Name",
                "It is not allowed to delete the Level 0" }, dialogs.Messages);

            // A group renamed by typing, with no click first, has no stored levels under its new
            // name: deleting a level typed for it removes just that row.
            Host host = new Host();
            host.Project.Passwords().CreateUserGroup("Ops", 0).set_DynProperties("UserGroupLevel0", 33L);
            host.Run(w =>
            {
                w.Page("Settings");
                w.Click("btnFromProject");
                w.Page("User groups");
                DataGridView levels = w.Get<DataGridView>("dgvGroupLevels");
                w.Edit("dgvUserGroups", 0, 0, "Crew");
                w.ClickCell("dgvUserGroups", 0, 0);
                w.Edit("dgvGroupLevels", levels.NewRowIndex, 0, "7");
                levels.CurrentCell = levels.Rows[0].Cells[0];
                w.Click("btnDeleteUserGroupsLevel");
                Assert.Equal("", column(levels, 0));
            });
        }
    }
}
