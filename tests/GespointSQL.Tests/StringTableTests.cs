/*
 * Keeps the string table file in step with the code. One test matches the literal ids passed to
 * DecodeString anywhere under src against the table's keys. The other creates each form by
 * reflection, shows it, and compares its caption and one control's text with table entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

public class StringTableTests {
    [Fact]
    public void EveryIdUsedInTheSourcesHasALineAndNoOther() {
        var used = Directory.GetFiles(Path.Combine(Ui.RepoRoot, "src"), "*.cs", SearchOption.AllDirectories)
            .SelectMany(file => Regex.Matches(File.ReadAllText(file), @"DecodeString\(\s*(-?\d+)").Cast<Match>())
            .Select(match => int.Parse(match.Groups[1].Value))
            .Distinct().ToList();
        var table = Ui.Strings;
        // The check runs both ways: every used id needs a line, and every line needs a use.
        Assert.DoesNotContain(used, id => !table.ContainsKey(id));
        Assert.DoesNotContain(table.Keys, id => !used.Contains(id));
    }

    [Fact]
    public void EveryFormOpensWithItsResourcesAndDecodedCaptions() {
        var strings = Ui.Strings;
        // Passing true lets a non-public constructor be used.
        Func<string, Form> create = name => (Form)Activator.CreateInstance(typeof(MainForm).Assembly.GetType(name), true);
        var captions = new[] {
            Tuple.Create("LoginForm", "userLabel", -687928068, -687918634),
            Tuple.Create("ProgressForm", "statusLabel", -687927818, -687928032),
            Tuple.Create("DatabaseBrowserForm", "_connectButton", -687929580, -687918610),
            Tuple.Create("DifferencesForm", "acceptButton", -687928360, -687928509),
            Tuple.Create("OptionsForm", "select_all", -687930712, -687930727),
            Tuple.Create("DatabaseCompareForm", "btCerrar", 0, 0) };
        foreach (var caption in captions) {
            Form form = create(caption.Item1);
            if (form is DifferencesForm) {
                ((DifferencesForm)form).Differences = new DSDiferencias();
            }
            form.Show();
            // Lets Load and other queued messages run before the texts are read.
            Application.DoEvents();
            Assert.Equal(caption.Item1, form.GetType().Name);
            if (caption.Item3 != 0) {
                Assert.Equal(strings[caption.Item3], form.Text);
                object control = Ui.Field<object>(form, caption.Item2);
                // A ToolStripItem is not a Control, so its Text is read through its own type.
                Assert.Equal(strings[caption.Item4], control is ToolStripItem ? ((ToolStripItem)control).Text : ((Control)control).Text);
            }
            form.Hide();
            form.Dispose();
        }
    }
}
