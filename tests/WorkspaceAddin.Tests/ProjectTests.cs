using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using zenOn;

namespace WorkspaceAddin.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void J14_LevelWordsWrittenToAProjectReadBackAsTheSameLevels()
        {
            Host host = new Host();
            SettingsManager manager = new SettingsManager(host.Workspace);
            manager.Tab_UserAdministration.UserGroups.Add("Ops", new[] { 0, 40 });
            manager.Tab_UserAdministration.UserGroups.Add("All", new[] { 0, 1, 31, 32, 33, 63, 64, 95, 96, 127 });
            manager.Tab_UserAdministration.UserGroups.Add("NoZero", new[] { 5 });
            Assert.True(manager.SetProfilToCorrectDestination(2));

            IUserGroup ops = host.Project.Passwords().ItemUserGroup("Ops");
            Assert.Equal(1L, ops.get_DynProperties("UserGroupLevel0"));
            Assert.Equal(256L, ops.get_DynProperties("UserGroupLevel1"));
            IUserGroup all = host.Project.Passwords().ItemUserGroup("All");
            Assert.Equal(new[] { 0x80000003L, 0x80000003L, 0x80000001L, 0x80000001L },
                Enumerable.Range(0, 4).Select(i => (long)all.get_DynProperties("UserGroupLevel" + i)));

            Assert.True(manager.GetProfilFromCorrectProfil(false));
            Dictionary<string, int[]> groups = manager.Tab_UserAdministration.UserGroups;
            Assert.Equal(new[] { 0, 40 }, groups["Ops"]);
            Assert.Equal(new[] { 0, 1, 31, 32, 33, 63, 64, 95, 96, 127 }, groups["All"]);
            Assert.Equal(new[] { 0, 5 }, groups["NoZero"]);
        }
    }
}
