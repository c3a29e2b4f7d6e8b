// Stand-in for the host editor's API (namespace zenOn). The editor is not rebuilt here: these
// classes keep a workspace, its projects and their properties in memory, with the members the
// add-in calls, so that the add-in runs without the editor. The start program (stubs/Host) and
// the tests create them where the editor would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace zenOn
{
    public enum tpZenPathType { zenProjectDir }

    public enum tpModulePaths { TP_PRINT, tpRepFiles }

    public delegate void OnWorkspaceStartupEventHandler();

    public delegate void OnWorkspaceExitEventHandler();

    /// <summary>
    /// Base of a workspace add-in. The host sets the workspace, starts and stops the add-in through
    /// IEntryPoint and raises the workspace events.
    /// </summary>
    public abstract class ZenWorkspaceEntryPoint : IEntryPoint
    {
        public IZenWorkspace ZenWorkspace { get; set; }

        public event OnWorkspaceStartupEventHandler OnWorkspaceStartup;

        public event OnWorkspaceExitEventHandler OnWorkspaceExit;

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnShutdown()
        {
        }

        protected virtual string PrimaryCookie
        {
            get { return GetType().Name; }
        }

        void IEntryPoint.FinishInitialization()
        {
            FinishInitialization();
        }

        void IEntryPoint.OnShutdown()
        {
            OnShutdown();
        }

        public void RaiseWorkspaceStartup()
        {
            if (OnWorkspaceStartup != null)
                OnWorkspaceStartup();
        }

        public void RaiseWorkspaceExit()
        {
            if (OnWorkspaceExit != null)
                OnWorkspaceExit();
        }
    }

    public interface IZenWorkspace
    {
        IProject ActiveDocument { get; }
        Editor Application { get; }
        Editor Parent { get; }
    }

    public interface IProject
    {
        string Name { get; }
        bool IsGlobal { get; }
        bool IsCheckedOut();
        object get_DynProperties(string name);
        void set_DynProperties(string name, object value);
        void CreateDynProperty(string name);
        IPasswords Passwords();
        ImportList DynPictures();
        ImportList VarTypes();
        ImportList ColorPalettes();
        ImportList Remas();
        ImportList Symbols { get; }
        string get_ModulePath(tpModulePaths path);
        FileManager FileManager();
    }

    public interface IPasswords
    {
        int CountUserGroup { get; }
        IUserGroup ItemUserGroup(int index);
        IUserGroup ItemUserGroup(string name);
        IUserGroup CreateUserGroup(string name, int flags);
    }

    public interface IUserGroup
    {
        object get_DynProperties(string name);
        void set_DynProperties(string name, object value);
    }

    public interface IFileManagerFolder
    {
        void AddItem(string path);
    }

    /// <summary>
    /// The editor application: its name and the folder of its projects, which ends with "/".
    /// </summary>
    public class Editor
    {
        public Editor(string name, string projectDir)
        {
            Name = name;
            ProjectDir = projectDir;
        }

        public string Name { get; private set; }
        public string ProjectDir { get; private set; }
        public Workspace Workspace { get; internal set; }

        public string get_zenOnPath(tpZenPathType type)
        {
            return ProjectDir;
        }

        public ProjectList Projects()
        {
            return Workspace.Projects;
        }
    }

    public class Workspace : IZenWorkspace
    {
        public Workspace(Editor editor)
        {
            Application = editor;
            editor.Workspace = this;
            Projects = new ProjectList(this);
        }

        public IProject ActiveDocument { get; set; }
        public Editor Application { get; private set; }
        public Editor Parent { get { return Application; } }
        public ProjectList Projects { get; private set; }
    }

    public class ProjectList : List<Project>
    {
        private readonly Workspace workspace;

        internal ProjectList(Workspace owner)
        {
            workspace = owner;
        }

        /// <summary>
        /// Makes the folder, adds the project and makes it the active document; false when a
        /// project of that name exists.
        /// </summary>
        public bool CreateEx(string name, string folder, bool multiUser, bool global, string template)
        {
            if (Exists(p => p.Name == name))
                return false;
            Directory.CreateDirectory(folder);
            Project project = new Project(name, folder);
            Add(project);
            workspace.ActiveDocument = project;
            return true;
        }
    }

    /// <summary>
    /// Named values of a project or user group. Values are stored and read back as given; reading
    /// or setting a name the object does not hold throws. "X[-1]" answers the number of elements
    /// of the list X as a uint, "X[i].Name" reads and writes element i's name.
    /// </summary>
    public class DynObject
    {
        private static readonly Regex element = new Regex(@"^(\w+)\[(-?\d+)\](\.Name)?$");

        public DynObject(string[] texts, string[] numbers, string[] lists)
        {
            Properties = new SortedDictionary<string, object>();
            Lists = new SortedDictionary<string, List<string>>();
            foreach (string name in texts)
                Properties[name] = string.Empty;
            foreach (string name in numbers)
                Properties[name] = 0;
            foreach (string name in lists)
                Lists[name] = new List<string>();
        }

        public SortedDictionary<string, object> Properties { get; private set; }
        public SortedDictionary<string, List<string>> Lists { get; private set; }

        public object get_DynProperties(string name)
        {
            Match match = element.Match(name);
            if (!match.Success)
                return Properties[checkName(name)];
            int index = int.Parse(match.Groups[2].Value);
            List<string> items = list(match);
            if (match.Groups[3].Success)
                return items[index];
            if (index != -1)
                throw new ArgumentException("No property " + name);
            return (uint)items.Count;
        }

        public void set_DynProperties(string name, object value)
        {
            Match match = element.Match(name);
            if (!match.Success)
                Properties[checkName(name)] = value;
            else if (match.Groups[3].Success)
                list(match)[int.Parse(match.Groups[2].Value)] = Convert.ToString(value);
            else
                throw new ArgumentException("No property " + name);
        }

        /// <summary>
        /// "X[k]" appends one element to X; "X[k].Name" adds nothing, the name comes with its
        /// element.
        /// </summary>
        public void CreateDynProperty(string name)
        {
            Match match = element.Match(name);
            if (!match.Success)
                throw new ArgumentException("No list property " + name);
            if (!match.Groups[3].Success)
                list(match).Add(string.Empty);
        }

        private string checkName(string name)
        {
            if (!Properties.ContainsKey(name))
                throw new ArgumentException("No property " + name);
            return name;
        }

        private List<string> list(Match match)
        {
            List<string> items;
            if (!Lists.TryGetValue(match.Groups[1].Value, out items))
                throw new ArgumentException("No list property " + match.Groups[1].Value);
            return items;
        }
    }

    public class Project : DynObject, IProject
    {
        private static readonly string[] texts = { "Author", "Manager", "Company", "Comment", "NetServer", "NetSB",
            "ADAM", "ADAMUser", "ADAMPwd", "UserLevelList" };
        private static readonly string[] numbers = { "NetActive", "NetType", "NetTokenActive", "NetTokenQuestion",
            "NetTokenQuit", "ChangeLogAktiv", "ChangeLogState", "DelUser", "PWValid", "MinPwLength", "UserTries",
            "PasswordTries", "UseActiveDirectory", "AutoLogout", "AutoLogoutTime", "TempLogin", "DisabledButtonStyle",
            "CELAdminActive", "CELSpontan", "CELSysMsgPrint", "EditSignature", "CELLongDynLimits", "CELTextLen",
            "CELMemCount", "SaveCelStack", "CelOnlyStack", "AlarmCELAcknowledge", "CELPokeAck", "RecipeWriteToCEL",
            "RecipeChangeToCEL" };
        private static readonly string[] lists = { "AlarmClasses", "AlarmGroups", "AlarmAreas" };

        private readonly Passwords passwords = new Passwords();
        private readonly ImportList pictures = new ImportList();
        private readonly ImportList varTypes = new ImportList();
        private readonly ImportList colorPalettes = new ImportList();
        private readonly ImportList remas = new ImportList();
        private readonly ImportList symbols = new ImportList();
        private readonly FileManager fileManager = new FileManager();

        /// <summary>
        /// A plain local project: not global and checked out.
        /// </summary>
        public Project(string name, string folder)
            : base(texts, numbers, lists)
        {
            Name = name;
            Folder = folder;
            CheckedOut = true;
        }

        public string Name { get; private set; }
        public string Folder { get; private set; }
        public bool IsGlobal { get; set; }
        public bool CheckedOut { get; set; }

        public bool IsCheckedOut()
        {
            return CheckedOut;
        }

        public IPasswords Passwords() { return passwords; }
        public ImportList DynPictures() { return pictures; }
        public ImportList VarTypes() { return varTypes; }
        public ImportList ColorPalettes() { return colorPalettes; }
        public ImportList Remas() { return remas; }
        public ImportList Symbols { get { return symbols; } }
        public FileManager FileManager() { return fileManager; }

        /// <summary>
        /// TP_PRINT is the project's report folder, inside the project's own folder.
        /// </summary>
        public string get_ModulePath(tpModulePaths path)
        {
            if (path != tpModulePaths.TP_PRINT)
                throw new ArgumentException("No module path " + path);
            return Path.Combine(Folder, "Reports");
        }
    }

    public class Passwords : IPasswords
    {
        public Passwords()
        {
            Groups = new List<UserGroup>();
        }

        public List<UserGroup> Groups { get; private set; }

        public int CountUserGroup { get { return Groups.Count; } }

        public IUserGroup ItemUserGroup(int index)
        {
            return Groups[index];
        }

        /// <summary>
        /// Null when there is no group of that name.
        /// </summary>
        public IUserGroup ItemUserGroup(string name)
        {
            return Groups.Find(g => name.Equals(g.get_DynProperties("UserGroupName")));
        }

        public IUserGroup CreateUserGroup(string name, int flags)
        {
            UserGroup group = new UserGroup();
            group.set_DynProperties("UserGroupName", name);
            Groups.Add(group);
            return group;
        }
    }

    public class UserGroup : DynObject, IUserGroup
    {
        public UserGroup()
            : base(new[] { "UserGroupName" }, new[] { "UserGroupLevel0", "UserGroupLevel1", "UserGroupLevel2", "UserGroupLevel3" }, new string[0])
        {
        }
    }

    /// <summary>
    /// Records each file imported; a file that does not exist cannot be imported.
    /// </summary>
    public class ImportList
    {
        public ImportList()
        {
            Files = new List<string>();
        }

        public List<string> Files { get; private set; }

        public void Import(string path)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Cannot import " + path, path);
            Files.Add(path);
        }

        public void Import(string folder, string path)
        {
            Import(path);
        }
    }

    public class FileManager
    {
        private readonly Dictionary<tpModulePaths, FileManagerFolder> folders = new Dictionary<tpModulePaths, FileManagerFolder>();

        public IFileManagerFolder FolderItem(tpModulePaths path)
        {
            if (!folders.ContainsKey(path))
                folders[path] = new FileManagerFolder();
            return folders[path];
        }
    }

    public class FileManagerFolder : ImportList, IFileManagerFolder
    {
        public void AddItem(string path)
        {
            Import(path);
        }
    }
}
