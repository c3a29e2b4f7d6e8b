using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkspaceAddin.Tests
{
    public class UserGroupTests
    {
        /// <summary>
        /// Types a value into a cell as the user does: the cell becomes current, is edited and
        /// the edit is ended.
        /// </summary>
        private static void edit(DataGridView grid, int row, string value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
            Application.DoEvents();
        }

        private static void click(Wizard w, int row)
        {
            DataGridView groups = w.Get<DataGridView>("dgvUserGroups");
            groups.CurrentCell = groups.Rows[row].Cells[0];
            w.Raise("dgvUserGroups", "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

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

                edit(groups, groups.NewRowIndex, "Ops");
                Assert.Equal("0", column(levels, 0));
                edit(groups, groups.NewRowIndex, "Admins");
                Assert.Equal("Ops,Admins", column(groups, 0));

                click(w, 0);
                edit(groups, 0, "Staff");
                click(w, 1);
                edit(groups, 1, "Staff");
                Assert.Equal("Staff,Admins", column(groups, 0));

                click(w, 0);
                edit(levels, levels.NewRowIndex, "5");
                edit(levels, 1, "200");
                Assert.Equal("0,5", column(levels, 0));
                Assert.Equal("0,Supervisor", column(levels, 1));
                click(w, 1);
                click(w, 0);
                Assert.Equal("0,5", column(levels, 0));

                edit(levels, 1, "0");
                Assert.Equal("0", column(levels, 0));

                levels.CurrentCell = levels.Rows[0].Cells[0];
                w.Click("btnDeleteUserGroupsLevel");
                Assert.Equal("0", column(levels, 0));

                click(w, 1);
                w.Click("btnDeleteUserGroups");
                Assert.Equal("Staff", column(groups, 0));
            }, dialogs);
            Assert.Equal(new[] {
                "The name Staff already exist in the List!\nPlease select a new Name",
                "The name 0 already exist in the List!\nPlease select a new Name",
                "It is not allowed to delete the Level 0" }, dialogs.Messages);
        }
    }
}
