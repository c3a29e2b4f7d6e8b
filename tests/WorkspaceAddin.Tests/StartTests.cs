/*
 * Covers how the add-in starts and stops and how the host finds the wizard. It shows that the
 * entry point subscribes and releases its workspace event handlers. It checks the static metadata
 * methods the host calls by reflection and that the wizard runs modally. It also covers the
 * refused starts, each of which shows one error message and never shows the wizard.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Xunit;
using zenOn;

namespace WorkspaceAddin.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads the private event delegate field on ZenWorkspaceEntryPoint by reflection and
        /// counts its subscribers; a null field means none.
        /// </summary>
        private static int handlers(MyWorkspace addIn, string name)
        {
            Delegate handler = (Delegate)typeof(ZenWorkspaceEntryPoint).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(addIn);
            return handler == null ? 0 : handler.GetInvocationList().Length;
        }

        [Fact]
        public void J1_StartSubscribesTheWorkspaceHandlersAndShutdownUnsubscribesThem()
        {
            MyWorkspace addIn = new MyWorkspace();
            IEntryPoint entry = addIn;
            entry.FinishInitialization();
            Assert.Equal(1, handlers(addIn, "OnWorkspaceStartup"));
            Assert.Equal(1, handlers(addIn, "OnWorkspaceExit"));
            // Both events are raised while subscribed, so the handlers run before shutdown
            // releases them.
            addIn.RaiseWorkspaceStartup();
            addIn.RaiseWorkspaceExit();
            entry.OnShutdown();
            Assert.Equal(0, handlers(addIn, "OnWorkspaceStartup"));
            Assert.Equal(0, handlers(addIn, "OnWorkspaceExit"));
        }

        [Fact]
        public void J2_TheHostListsTheWizardAndStartsItModally()
        {
            // The host locates the wizard as the one type with a public static IsZenOnWizard
            // method.
            Type wizard = typeof(MyWorkspace).Assembly.GetTypes()
                .Single(t => t.GetMethod("IsZenOnWizard", BindingFlags.Public | BindingFlags.Static) != null);
            Func<string, object> call = name => wizard.GetMethod(name, BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
            Assert.Equal("WorkspaceAddin.Wizard_PHARMA", wizard.FullName);
            Assert.Equal(true, call("IsZenOnWizard"));
            Assert.Equal("Pharmaceutical Wizard", call("GetWizardName"));
            Assert.Equal("Pharmaceutical", call("GetWizardCategory"));
            Assert.Equal(4, call("GetWizardVersion"));
            Assert.StartsWith("This wizard sets GMP", (string)call("GetWizardInfo"));

            bool modal = false;
            new Host().Run(w =>
            {
                // Captured here because the form is modal only while ShowDialog runs; it is
                // checked after Run returns.
                modal = w.Form.Modal;
                Assert.Equal((string)call("GetWizardInfo"), w.Text("label2"));
            });
            Assert.True(modal);
        }
    
        [Theory]
        [InlineData("no workspace", "There is no workspace loaded. Load a workspace!")]
        [InlineData("global", "This is a global project. Please select another project")]
        [InlineData("not checked out", "This is a multi-user project. Please select another project")]
        public void J3_RefusedStartShowsItsErrorAndNoWizard(string start, string error)
        {
            Host host = new Host();
            // Each case breaks exactly one start condition: no workspace, a global project, or a
            // project that is not checked out.
            if (start == "no workspace")
                host.AddIn.ZenWorkspace = null;
            host.Project.IsGlobal = start == "global";
            host.Project.CheckedOut = start != "not checked out";
            Dialogs dialogs = new Dialogs();
            bool opened = false;

            // The host's failure is caught so that the dialog messages and the callback flag can
            // still be checked.
            Exception refused = Record.Exception(() => host.Run(w => opened = true, dialogs));

            Assert.False(opened);
            Assert.Equal(new[] { error }, dialogs.Messages);
            // The form closed in its constructor is disposed, so the host's ShowDialog fails.
            Assert.IsType<ObjectDisposedException>(refused.InnerException);
        }

        [Fact]
        public void J3_WithoutActiveProjectTheProjectButtonsAreOff()
        {
            Host host = new Host();
            host.Workspace.ActiveDocument = null;
            host.Run(w =>
            {
                Assert.False(w.Get<Button>("btnFromProject").Enabled);
                Assert.False(w.Get<Button>("btnSaveConfigInCurrentProject").Enabled);
                Assert.True(w.Get<Button>("btnLoadFromConfigurationFile").Enabled);
            });
        }

        [Fact]
        public void J3_TheParameterlessConstructorShowsItsError()
        {
            Dialogs dialogs = new Dialogs();
            // Building the wizard with no arguments shows its error; Dispose releases the form.
            dialogs.During(() => new Wizard_PHARMA().Dispose());
            Assert.Equal(new[] { "You must set the this.Application Parameter" }, dialogs.Messages);
        }
    }
}
