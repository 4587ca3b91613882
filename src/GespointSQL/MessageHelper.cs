/*
 * Central place for user messages: four MessageBox wrappers, each with an OK or Yes/No button set
 * and a fixed icon, plus a single ProgressForm kept in a static field for progress display. Only
 * ShowQuestion returns the user's choice.
 */
using System.Windows.Forms;

internal static class MessageHelper {
    private static ProgressForm progress;

    public static void ShowProgress(string text, int value, int maximum, bool closable) {
        // A disposed form is replaced, while one that HideProgress merely hid is reused with its
        // new values.
        if (progress == null || progress.IsDisposed) {
            progress = new ProgressForm();
        }
        progress.SetMaximum(maximum);
        progress.SetProgress(value);
        progress.SetButtonEnabled(closable);
        progress.SetStatus(text);
    }

    public static void HideProgress() {
        if (progress != null) {
            progress.Hide();
        }
    }

    public static void ShowInfo(string message, string title) {
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public static void ShowWarning(string message, string title) {
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public static void ShowError(string message, string title) {
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public static DialogResult ShowQuestion(string message, string title) {
        return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }
}
