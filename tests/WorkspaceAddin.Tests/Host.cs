using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using WorkspaceAddin;
using Xunit;
using zenOn;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkspaceAddin.Tests
{
    /// <summary>
    /// Does the host's part as the start program does: a project folder with the six template
    /// folders, a workspace whose active project lives there, the add-in started through
    /// IEntryPoint, and the wizard started modally through MyWorkspace.StartWizard.
    /// </summary>
    class Host
    {
        public static readonly string[] Kinds = { "Screens", "DataTypes", "ColorPalettes", "ReactionMatrix", "Symbols", "Reports" };

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wizard-test-" + Guid.NewGuid().ToString("N")) + "/";
        public readonly Workspace Workspace;
        public readonly Project Project;
        public readonly MyWorkspace AddIn = new MyWorkspace();

        /// <summary>
        /// The working folder saved in the user settings is "cof" in the project folder.
        /// </summary>
        public Host(string editorName = "zenon Editor")
        {
            foreach (string kind in Kinds)
                Directory.CreateDirectory(Templates(kind));
            Directory.CreateDirectory(Dir + "cof");
            new GeneralSettings("Host").ConfigurationDirectory = Dir + "cof";
            Workspace = new Workspace(new Editor(editorName, Dir));
            Project = new Project("Line1", Dir);
            Workspace.Projects.Add(Project);
            Workspace.ActiveDocument = Project;
            AddIn.ZenWorkspace = Workspace;
        }

        public string Templates(string kind)
        {
            return Dir + "Templates/PharmaWizard/" + kind;
        }

        public string AddTemplate(string kind, string name)
        {
            string path = Templates(kind) + "/" + name;
            File.WriteAllText(path, "<" + kind + ">" + name + "</" + kind + ">");
            return path;
        }

        /// <summary>
        /// Starts the add-in and the wizard as the host does; body runs once the wizard is open,
        /// then the wizard is closed as Cancel closes it, and the host stops the add-in.
        /// </summary>
        public void Run(Action<Wizard> body, Dialogs dialogs = null)
        {
            dialogs = dialogs ?? new Dialogs();
            ((IEntryPoint)AddIn).FinishInitialization();
            AddIn.RaiseWorkspaceStartup();
            Exception failure = null;
            Timer start = new Timer { Interval = 20 };
            start.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is Wizard_PHARMA && f.Visible);
                if (form == null)
                    return;
                start.Stop();
                try
                {
                    body(new Wizard((Wizard_PHARMA)form));
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                if (form.Visible)
                    form.Close();
            };
            System.Threading.ThreadExceptionEventHandler thrown = (s, e) => failure = failure ?? e.Exception;
            Application.ThreadException += thrown;
            start.Start();
            try
            {
                dialogs.During(() => AddIn.StartWizard("WorkspaceAddin.Wizard_PHARMA"));
            }
            finally
            {
                start.Dispose();
                Application.ThreadException -= thrown;
            }
            AddIn.RaiseWorkspaceExit();
            ((IEntryPoint)AddIn).OnShutdown();
            if (failure != null)
                throw new Exception("Wizard: " + failure.Message, failure);
            dialogs.CheckAllAnswered();
        }
    }

    /// <summary>
    /// The wizard's own controls, reached by their names.
    /// </summary>
    class Wizard
    {
        public readonly Wizard_PHARMA Form;

        public Wizard(Wizard_PHARMA form)
        {
            Form = form;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Wizard_PHARMA).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public List<string> Items(string listBox)
        {
            return Get<ListBox>(listBox).Items.Cast<object>().Select(i => i.ToString()).ToList();
        }

        /// <summary>
        /// Opens the page with this caption as a click on its tab does.
        /// </summary>
        public void Page(string caption)
        {
            TabControl tabs = Get<TabControl>("tabMenu");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == caption);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        public void Select(string listBox, string item)
        {
            ListBox list = Get<ListBox>(listBox);
            list.SelectedIndex = list.FindStringExact(item);
        }

        /// <summary>
        /// Raises an event of the control as the control itself does, e.g. "OnLeave".
        /// </summary>
        public void Raise(string control, string onEvent, EventArgs args)
        {
            object target = Get<object>(control);
            target.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
                .Invoke(target, new object[] { args });
        }

        /// <summary>
        /// Types a value into a cell as the user does: the cell becomes current, is edited, the
        /// edit is ended and the events that follow are handled.
        /// </summary>
        public void Edit(string grid, int row, int column, string value)
        {
            DataGridView view = Get<DataGridView>(grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            view.BeginEdit(true);
            view.EditingControl.Text = value;
            view.EndEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// The controller the wizard hands its pages' values to.
        /// </summary>
        public SettingsManager Controller
        {
            get { return Get<SettingsManager>("sController"); }
        }

        /// <summary>
        /// Clicks a cell: it becomes current and the grid raises CellClick.
        /// </summary>
        public void ClickCell(string grid, int row, int column)
        {
            DataGridView view = Get<DataGridView>(grid);
            view.CurrentCell = view.Rows[row].Cells[column];
            Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(column, row));
        }

        public void DoubleClick(string listBox)
        {
            Raise(listBox, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        /// <summary>
        /// Presses a key in the control; true when the control refuses it.
        /// </summary>
        public bool Key(string control, char key)
        {
            KeyPressEventArgs args = new KeyPressEventArgs(key);
            Raise(control, "OnKeyPress", args);
            return args.Handled;
        }
    }

    /// <summary>
    /// Answers the message boxes and file dialogs the wizard opens, in the order they come, and
    /// keeps the texts of the message boxes. A message box with no answer left is answered OK;
    /// any other window with no answer left is cancelled and makes the test fail.
    /// </summary>
    class Dialogs
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Queue<object> answers = new Queue<object>();
        private readonly List<string> unexpected = new List<string>();
        public readonly List<string> Messages = new List<string>();

        public Dialogs Answer(DialogResult result)
        {
            answers.Enqueue(result);
            return this;
        }

        public Dialogs Folder(string path)
        {
            answers.Enqueue(new DirectoryInfo(path));
            return this;
        }

        public Dialogs Files(params string[] paths)
        {
            answers.Enqueue(paths);
            return this;
        }

        /// <summary>
        /// Runs the action and answers the windows it opens meanwhile.
        /// </summary>
        public void During(Action action)
        {
            using (Timer poll = new Timer { Interval = 20 })
            {
                poll.Tick += (s, e) => Poll();
                poll.Start();
                action();
            }
        }

        private void Poll()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form is Wizard_PHARMA || !form.Visible)
                    continue;
                object answer = answers.Count > 0 ? answers.Dequeue() : null;
                FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                FieldInfo owner = form.GetType().GetField("owner", Private);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
                    if (answer != null && !(answer is DialogResult))
                        unexpected.Add("message box instead of a dialog: " + text.GetValue(form));
                }
                else if (owner != null && answer is DirectoryInfo && owner.GetValue(form) is FolderBrowserDialog)
                {
                    typeof(FolderBrowserDialog).GetField("selectedPath", Private).SetValue(owner.GetValue(form), ((DirectoryInfo)answer).FullName);
                    form.DialogResult = DialogResult.OK;
                }
                else if (owner != null && answer is string[] && owner.GetValue(form) is FileDialog)
                {
                    // As a user does: opens the files' folder first, since the folder the dialog starts in
                    // may be missing (Mono falls back to the Desktop folder, which a new home folder lacks,
                    // and refuses Open there with a message box of its own).
                    object dialog = owner.GetValue(form);
                    ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
                    Button open = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
                    name.Text = Path.GetDirectoryName(((string[])answer)[0]);
                    open.PerformClick();
                    name.Text = string.Join(" ", ((string[])answer).Select(p => "\"" + Path.GetFileName(p) + "\""));
                    open.PerformClick();
                }
                else
                {
                    unexpected.Add("unanswered window: " + form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void CheckAllAnswered()
        {
            Assert.Empty(unexpected);
            Assert.Empty(answers);
        }
    }
}
