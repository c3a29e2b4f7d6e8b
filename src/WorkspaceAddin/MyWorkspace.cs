namespace WorkspaceAddin
{
    using System;
    using System.Linq;
    using zenOn;
    using System.AddIn;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    [AddIn("MyWorkspace", Version = "1.0", Publisher = "", Description = "")]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Applications.ProgrammingModel.dll", "9.0.0.0")]
    public sealed class MyWorkspace : zenOn.ZenWorkspaceEntryPoint, global::Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint
    {
        public event System.EventHandler Startup;

        public event System.EventHandler Shutdown;

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        private void OnStartup()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            base.FinishInitialization();
            this.OnStartup();
            this.InternalStartup();
            if (this.Startup != null)
            {
                this.Startup(this, System.EventArgs.Empty);
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override void OnShutdown()
        {
            if (this.Shutdown != null)
            {
                this.Shutdown(this, System.EventArgs.Empty);
            }
            base.OnShutdown();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override string PrimaryCookie
        {
            get
            {
                return "MyWorkspace";
            }
        }

        void MyWorkspace_Startup(object sender, System.EventArgs e)
        {
            // Subscribe to the OnWorkspaceStartup event.
            // This event will be raised when the zenon Editor starts up.
            this.OnWorkspaceStartup +=
                new OnWorkspaceStartupEventHandler(MyWorkspace_OnWorkspaceStartup);
            this.OnWorkspaceExit += new OnWorkspaceExitEventHandler(MyWorkspace_OnWorkspaceExit);

        }

        void MyWorkspace_Shutdown(object sender, System.EventArgs e)
        {
            // Unsubscribe from the OnWorkspaceStartup event.
            this.OnWorkspaceStartup -=
                new OnWorkspaceStartupEventHandler(MyWorkspace_OnWorkspaceStartup);

            this.OnWorkspaceExit -= new OnWorkspaceExitEventHandler(MyWorkspace_OnWorkspaceExit);
        }


        private void FreeObjects()
        {
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }

        void MyWorkspace_OnWorkspaceStartup()
        {

        }

        void MyWorkspace_OnWorkspaceExit()
        {
            this.FreeObjects();
        }

        public void StartWizard(string strClassname)
        {
            Type typ = System.Type.GetType(strClassname);
            if (typ != null)
            {
                object[] args = { ZenWorkspace };
                object obj = System.Activator.CreateInstance(typ, args);
                if (obj != null)
                {
                    typ.InvokeMember("StartWizard", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, obj, null);
                }
            }
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(MyWorkspace_Startup);
            this.Shutdown += new System.EventHandler(MyWorkspace_Shutdown);
        }
    }
}
