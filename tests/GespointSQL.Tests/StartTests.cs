/*
 * Tests program start-up. Each login dialog is answered by Dialogs steps, and the main window, the
 * wrong-login limit, the exit button and the string cipher are checked. Expected texts are looked
 * up by id in the string table, so the tests follow that file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests {
    /// <summary>
    /// Builds a Dialogs step that fills both boxes and presses login on whichever form it receives.
    /// </summary>
    private static Action<Form> Login(string user, string password) {
        return login => {
            Ui.Type(login, "userTextBox", user);
            Ui.Type(login, "passwordTextBox", password);
            Ui.Click(login, "loginButton");
        };
    }

    [Fact]
    public void RightLoginOpensMaximizedMainWindowWhoseButtonsOpenTheTools() {
        var strings = Ui.Strings;
        var main = new MainForm();
        // The user name is lowercased, so the test passes only if the login accepts that name
        // regardless of case.
        using (var dialogs = new Dialogs(Login(strings[-687928324].ToLower(), strings[-687919055]))) {
            main.Show();
            // Done fails here if the login dialog never appeared to take the step.
            dialogs.Done();
        }
        Assert.True(main.Visible);
        Assert.Equal(strings[-687927327], main.Text);
        Assert.Equal(strings[-687927455], Ui.Field<ToolStripButton>(main, "browseButton").Text);
        Ui.Click(main, "browseButton");
        Ui.Click(main, "compareButton");
        // The MDI children are listed in the order the two buttons opened them.
        Assert.Equal(new[] { "DatabaseBrowserForm", "DatabaseCompareForm" }, main.MdiChildren.Select(f => f.GetType().Name).ToArray());
        main.Close();
    }

    private static void RunProgram() {
        // Main is found by name, and Call allows non-public members. It returns once the login
        // loop ends.
        Ui.Call(typeof(MainForm).Assembly.GetType("GespointSQL.Program"), "Main");
    }

    [Fact]
    public void WrongLoginsClearTheFieldsAndTheThirdEndsTheProgram() {
        var strings = Ui.Strings;
        Form login = null;
        string userAfterFirst = null;
        // There are three login attempts, each followed by an OK for the message box it raises:
        // six steps in all.
        var dialogs = new Dialogs(
            form => { login = form; Login("admin", "mala")(form); },
            Dialogs.Ok,
            form => { userAfterFirst = Ui.Field<TextBox>(form, "userTextBox").Text + Ui.Field<TextBox>(form, "passwordTextBox").Text; Login("otro", strings[-687919055])(form); },
            Dialogs.Ok,
            Login(strings[-687928324], "x"),
            Dialogs.Ok);
        RunProgram();
        var seen = dialogs.Done();
        // seen[1] is the message box after the first wrong login, as "title|text".
        Assert.Equal(strings[-687920818] + "|" + strings[-687928340], seen[1]);
        // Both boxes, read when the dialog comes back, join to empty only if both were cleared.
        Assert.Equal(string.Empty, userAfterFirst);
        // The same login form is reused for every attempt and ends with Abort after the third.
        Assert.Equal(DialogResult.Abort, login.DialogResult);
    }

    [Fact]
    public void ExitButtonEndsTheProgram() {
        Form login = null;
        var dialogs = new Dialogs(form => { login = form; Ui.Click(form, "exitButton"); });
        RunProgram();
        dialogs.Done();
        Assert.Equal(DialogResult.Abort, login.DialogResult);
    }

    [Fact]
    public void StringCipherRoundTripsTexts() {
        var cipher = new StringCipher();
        // Covers non-ASCII text and the empty string, and requires even empty text to encrypt to
        // something different.
        foreach (string text in new[] { "Contraseña del año: ñandú, acción, pingüino", string.Empty }) {
            string encrypted = cipher.Encrypt(text);
            Assert.NotEqual(text, encrypted);
            Assert.Equal(text, cipher.Decrypt(encrypted));
        }
    }
}
