/*
 * Holds helpers that act on forms as a user would. Ui reaches private fields and methods by
 * reflection, clicks, types, picks combo items, finds the repository root and reads the string
 * table. Dialogs uses Ui.Field to read each dialog and progress form. The assembly attribute runs
 * all tests one at a time, since they share Application.OpenForms, the modal loops and one fixture
 * server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the program's forms as a user does: fields by name, buttons clicked, and the modal
// dialogs the program opens answered in order from a WinForms timer: each step acts on the
// dialog on top whenever another dialog has come to the top.
internal sealed class Dialogs : IDisposable {
    private readonly Queue<Action<Form>> steps;
    /// <summary>
    /// Keeps one dialog from being answered again on later ticks while its step is pending or it is
    /// still closing.
    /// </summary>
    private Form lastAnswered;
    /// <summary>
    /// Counts dialogs that appeared after the steps ran out.
    /// </summary>
    private int unexpected;
    /// <summary>
    /// This is the Forms timer, so Tick runs on the UI thread, inside whatever modal loop is
    /// running. The interval is 1 ms.
    /// </summary>
    private readonly Timer timer = new Timer { Interval = 1 };
    public readonly List<string> Seen = new List<string>();
    /// <summary>
    /// Each entry is "status|value/maximum", such as "text|3/10". A repeat of the last entry is
    /// skipped.
    /// </summary>
    public readonly List<string> Progress = new List<string>();

    public Dialogs(params Action<Form>[] steps) {
        this.steps = new Queue<Action<Form>>(steps);
        timer.Tick += delegate { AnswerNext(); };
        timer.Start();
    }

    private void AnswerNext() {
        Form progress = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ProgressForm" && f.Visible);
        if (progress != null) {
            ProgressBar bar = Ui.Field<ProgressBar>(progress, "progressBar");
            string shown = Ui.Field<Label>(progress, "statusLabel").Text + "|" + bar.Value + "/" + bar.Maximum;
            if (Progress.LastOrDefault() != shown) {
                Progress.Add(shown);
            }
        }
        // The last visible modal form opened is the one on top.
        Form dialog = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Modal && f.Visible && !f.IsDisposed);
        if (dialog == null || dialog == lastAnswered) {
            return;
        }
        lastAnswered = dialog;
        Seen.Add(dialog.Text + "|" + Ui.Field<string>(dialog, "msgbox_text"));
        // With no step left, the dialog is cancelled so the test can reach Done and fail there.
        Action<Form> step = Press(DialogResult.Cancel);
        if (steps.Count > 0) {
            step = steps.Dequeue();
        } else {
            unexpected++;
        }
        // Posting the step lets this tick return first. The step then runs on the dialog's own
        // thread.
        dialog.BeginInvoke((Action)(() => step(dialog)));
    }

    public static Action<Form> Press(DialogResult result) {
        // Setting DialogResult on a modal form closes it.
        return dialog => dialog.DialogResult = result;
    }

    public static Action<Form> Ok {
        get { return Press(DialogResult.OK); }
    }

    // The dialogs answered, "title|message" each; fails when a step was never used or a dialog was
    // not expected (that one is cancelled, so that the test ends).
    public List<string> Done() {
        // Stops the timer first so no dialog is answered while the assert runs.
        timer.Dispose();
        Assert.True(steps.Count == 0 && unexpected == 0, steps.Count + " dialogs never appeared, " + unexpected + " unexpected; seen: " + string.Join(" / ", Seen));
        return Seen;
    }

    public void Dispose() {
        timer.Dispose();
    }
}

internal static class Ui {
    public static T Field<T>(object target, string name) {
        // Walks up the base types because GetField does not return private fields declared in a
        // base class. If no type has the field, default is returned.
        for (Type type = target.GetType(); type != null; type = type.BaseType) {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null) {
                return (T)field.GetValue(target);
            }
        }
        return default(T);
    }

    public static object Call(object target, string method, params object[] args) {
        // A Type as target means a static call, so null is passed as the instance.
        Type type = target as Type ?? target.GetType();
        MethodInfo info = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .First(m => m.Name == method && m.GetParameters().Length == args.Length);
        try {
            return info.Invoke(target is Type ? null : target, args);
        } catch (TargetInvocationException ex) {
            // Rethrows the program's own exception instead of the reflection wrapper.
            throw ex.InnerException;
        }
    }

    public static void Click(object form, string name) {
        object item = Field<object>(form, name);
        if (item is ToolStripItem) {
            ((ToolStripItem)item).PerformClick();
        } else {
            // The protected OnClick raises Click without the control needing focus or screen
            // input.
            Call(item, "OnClick", EventArgs.Empty);
        }
    }

    public static void Type(object form, string textBox, string text) {
        Field<Control>(form, textBox).Text = text;
    }

    public static void Choose(object form, string comboBox, string item) {
        ComboBox combo = Field<ComboBox>(form, comboBox);
        // An item not in the list gives -1, which clears the selection. DoEvents lets the
        // selection handlers run.
        combo.SelectedIndex = combo.Items.IndexOf(item);
        Application.DoEvents();
    }

    /// <summary>
    /// Depth first: each child comes before its own descendants.
    /// </summary>
    public static IEnumerable<Control> All(Control parent) {
        foreach (Control child in parent.Controls) {
            yield return child;
            foreach (Control grandChild in All(child)) {
                yield return grandChild;
            }
        }
    }

    public static string RepoRoot {
        get {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs one folder per pass from the test binaries until the folder holding the
            // project file is found.
            while (!File.Exists(Path.Combine(dir, "GespointSQL.csproj"))) {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }

    // The program's string table: id -> text.
    public static Dictionary<int, string> Strings {
        get {
            // Each non-empty line is "id<TAB>text", split at the first tab, so the text may itself
            // hold tabs. A repeated id makes ToDictionary throw. The file is read again on every
            // access.
            return File.ReadAllLines(Path.Combine(RepoRoot, "src", "StringTable.txt"))
                .Where(l => l.Length > 0)
                .ToDictionary(l => int.Parse(l.Substring(0, l.IndexOf('\t'))), l => l.Substring(l.IndexOf('\t') + 1));
        }
    }
}
