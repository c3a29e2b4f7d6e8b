// Stand-in for the host editor's part in starting the add-in, and no more: it prepares a project
// and a workspace, lists the wizards of the add-in, starts the add-in and the wizard as the editor
// does, and once the wizard is closed prints each project of the workspace as the editor shows it.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using WorkspaceAddin;
using zenOn;

static class Program
{
    [STAThread]
    static void Main()
    {
        // The wizard's default working folder "C:\" is, under Mono, a folder of that name in the
        // current directory.
        Directory.CreateDirectory("C:\\");
        string projectDir = Path.GetFullPath("Project") + "/";
        foreach (string kind in new[] { "Screens", "DataTypes", "ColorPalettes", "ReactionMatrix", "Symbols", "Reports" })
            Directory.CreateDirectory(projectDir + "Templates/PharmaWizard/" + kind);

        Workspace workspace = new Workspace(new Editor("zenon Editor", projectDir));
        Project project = new Project("Project", projectDir);
        workspace.Projects.Add(project);
        workspace.ActiveDocument = project;

        foreach (Type type in typeof(MyWorkspace).Assembly.GetTypes())
        {
            MethodInfo isWizard = type.GetMethod("IsZenOnWizard", BindingFlags.Public | BindingFlags.Static);
            if (isWizard != null && (bool)isWizard.Invoke(null, null))
                Console.WriteLine("Wizard {0}: {1} [{2}] version {3}\n  {4}", type.FullName, call(type, "GetWizardName"),
                    call(type, "GetWizardCategory"), call(type, "GetWizardVersion"), call(type, "GetWizardInfo"));
        }

        MyWorkspace addIn = new MyWorkspace();
        addIn.ZenWorkspace = workspace;
        ((IEntryPoint)addIn).FinishInitialization();
        addIn.RaiseWorkspaceStartup();
        addIn.StartWizard("WorkspaceAddin.Wizard_PHARMA");
        addIn.RaiseWorkspaceExit();
        ((IEntryPoint)addIn).OnShutdown();

        foreach (Project item in workspace.Projects)
            print(item);
    }

    static object call(Type type, string method)
    {
        return type.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
    }

    static void print(Project project)
    {
        Console.WriteLine("Project {0} in {1}", project.Name, project.Folder);
        foreach (var property in project.Properties)
            Console.WriteLine("  {0} = {1}", property.Key, property.Value);
        foreach (var list in project.Lists)
            Console.WriteLine("  {0}: {1}", list.Key, string.Join(", ", list.Value));
        foreach (UserGroup group in ((Passwords)project.Passwords()).Groups)
            Console.WriteLine("  User group {0}: levels {1}", group.get_DynProperties("UserGroupName"),
                string.Join(" ", Enumerable.Range(0, 4).Select(i => group.get_DynProperties("UserGroupLevel" + i))));
        printFiles("Screens imported", project.DynPictures().Files);
        printFiles("Data types imported", project.VarTypes().Files);
        printFiles("Colour palettes imported", project.ColorPalettes().Files);
        printFiles("Reaction matrices imported", project.Remas().Files);
        printFiles("Symbols imported", project.Symbols.Files);
        string reports = project.get_ModulePath(tpModulePaths.TP_PRINT);
        printFiles("Reports copied", Directory.Exists(reports) ? Directory.GetFiles(reports) : new string[0]);
    }

    static void printFiles(string title, System.Collections.Generic.IEnumerable<string> files)
    {
        Console.WriteLine("  {0}: {1}", title, string.Join(", ", files));
    }
}
