// Written here from its callers in SpeedSearch: a replacement for the maker's Speed framework,
// which is not available. Only the members that SpeedSearch calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Speed.Windows
{
    /// <summary>
    /// Base of the program class: the caption of its message boxes and the calls that show them.
    /// </summary>
    public class ProgramBase
    {
        public static bool IsDebug { get; set; }
        public static string Title { get; set; }

        public static bool Confirm(string text)
        {
            return Confirm(null, text);
        }

        public static bool Confirm(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void RunSafe(Action action)
        {
            RunSafe(null, action);
        }

        /// <summary>
        /// An exception from the action is shown and not rethrown.
        /// </summary>
        public static void RunSafe(IWin32Window owner, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowError(owner, ex);
            }
        }

        public static void ShowError(Exception ex)
        {
            ShowError(null, ex);
        }

        public static void ShowError(IWin32Window owner, Exception ex)
        {
            Log.Error(ex, Title);
            MessageBox.Show(owner, IsDebug ? ex.ToString() : ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInformation(IWin32Window owner, string text)
        {
            MessageBox.Show(owner, text, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A small modal text box. Returns the text typed, or null on Cancel.
        /// </summary>
        public static string Prompt(string caption, string value)
        {
            using (var form = new Form())
            {
                var text = new TextBox { Text = value, Location = new Point(12, 12), Width = 310 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(166, 44) };
                var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(247, 44) };
                form.Text = caption;
                form.ClientSize = new Size(334, 79);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : null;
            }
        }
    }

    public static class FormExtensions
    {
        public static bool Confirm(this Form form, string text)
        {
            return ProgramBase.Confirm(form, text);
        }
    }
}
