using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkspaceAddin.Tests
{
    public class PageTests
    {
        [Fact]
        public void J11_AlarmNamesAreAddedOnceByButtonOrEnterAndRemoved()
        {
            Dialogs dialogs = new Dialogs();
            new Host().Run(w =>
            {
                w.Page("Audit Trail/ Alarms");
                foreach (string name in new[] { "A", "B", "A", "" })
                {
                    w.Type("txtAlarmGroupName", name);
                    w.Click("btnAlarmGroupsAdd");
                    w.Type("txtAlarmClassName", name);
                    w.Key("txtAlarmClassName", '\r');
                }
                Assert.Equal(new[] { "A", "B" }, w.Items("lstAlarmGroups"));
                Assert.Equal(new[] { "A", "B" }, w.Items("lstAlarmClasses"));

                w.Type("txtAlarmGroupName", "B");
                w.Key("txtAlarmGroupName", '\r');
                w.Type("txtAlarmClassName", "C");
                w.Click("btnAlarmClassesAdd");
                w.Select("lstAlarmGroups", "A");
                w.Click("btnAlarmGroupRemove");
                w.Select("lstAlarmClasses", "B");
                w.Click("btnAlarmClassesRemove");
                Assert.Equal(new[] { "B" }, w.Items("lstAlarmGroups"));
                Assert.Equal(new[] { "A", "C" }, w.Items("lstAlarmClasses"));
            }, dialogs);
            Assert.Equal(new[] {
                "Alarm group with the name A already exist. Please enter another name!",
                "Alarm class with the name A already exist. Please enter another name!",
                "Please enter a name for the new alarm group!",
                "Please enter a name for the new alarm class!",
                "Alarm group with the name B already exist. Please enter another name!" }, dialogs.Messages);
        }

        [Fact]
        public void J16_PageButtonsFollowThePageBeingOpened()
        {
            new Host().Run(w =>
            {
                TabControl tabs = w.Get<TabControl>("tabMenu");
                int last = tabs.TabPages.Count - 1;
                for (int page = 0; page <= last; page++)
                {
                    // .NET Framework raises Selecting while SelectedIndex still holds the page
                    // being left; here that is the page two steps away.
                    tabs.SelectedIndex = page < 2 ? page + 2 : page - 2;
                    w.Raise("tabMenu", "OnSelecting", new TabControlCancelEventArgs(tabs.TabPages[page], page, false, TabControlAction.Selecting));
                    Assert.Equal(page > 0, w.Get<Button>("btnBack").Visible);
                    Assert.Equal(page < last, w.Get<Button>("btnNext").Visible);
                    Assert.Equal(page == last, w.Get<Button>("btnFinish").Enabled);
                }
            });
        }
    }
}
