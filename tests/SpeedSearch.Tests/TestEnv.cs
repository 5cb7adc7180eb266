using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeedSearch.Tests
{
    /// <summary>
    /// A program state in a new temporary folder, and a UI thread whose modal dialogs are answered.
    /// </summary>
    static class TestEnv
    {
        /// <summary>The texts of the message boxes shown, in order.</summary>
        public static List<string> Messages = new List<string>();
        /// <summary>What message boxes answer, and the text that a prompt answers.</summary>
        public static DialogResult Answer = DialogResult.Yes;
        public static string PromptText;
        /// <summary>Run on each tick of the UI thread's timer, also during a modal loop.</summary>
        public static Action Tick;

        public static string NewProgram()
        {
            var root = Path.Combine(Path.GetTempPath(), "speedsearch-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Program.Title = "SpeedSearch";
            Program.DirRoot = root;
            Program.DirData = Path.Combine(root, "Data");
            Program.DataFile = Program.GetDataFile("Config.dat");
            Program.Db = new Database();
            Messages.Clear();
            Tick = null;
            Answer = DialogResult.Yes;
            return root;
        }

        public static string WriteFile(string dir, string name, string text)
        {
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, name);
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>
        /// Runs the action on a new STA thread, where a timer answers each modal dialog.
        /// </summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => { AnswerDialogs(); Tick?.Invoke(); };
                timer.Start();
                try { action(); }
                catch (Exception ex) { error = ex; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        static void AnswerDialogs()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                var textBox = form.Controls.OfType<TextBox>().FirstOrDefault();
                if (textBox != null && form.GetType() == typeof(Form))
                {
                    textBox.Text = PromptText;
                    form.DialogResult = PromptText == null ? DialogResult.Cancel : DialogResult.OK;
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    var field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add((string)field.GetValue(form));
                    form.DialogResult = Answer;
                }
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }
    }
}
